/*
 * Drives the battle report window through three server requests made in order: the manor list, the
 * battle dates of one manor, and the report of one battle. OnInit sends the first request. Its
 * response builds one button per manor and selects the first, which asks for that manor's dates.
 * The date response rebuilds the date dropdown and asks for the newest battle. The report response
 * fills the left ranking list and passes the MVP and guild parts to the right sub-screen. The
 * selected manor id, the sorted dates and the role rows are kept in fields so later clicks and
 * layout callbacks can read them.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewspaperScreen : ScreenBase
{
    /// <summary>
    /// Set in OnLoadSuccessed. OnInit and every handler dereference it, so it must be set before
    /// they run.
    /// </summary>
    private UINewspaperCtrl m_Ctrl;
    /// <summary>
    /// The date dropdown. It is destroyed and replaced each time a new date list is shown.
    /// </summary>
    private CommonDropDownScreen dropDownScreen;
    /// <summary>
    /// Created in InitScreen, where the null check keeps a second call from making another
    /// sub-screen.
    /// </summary>
    private UINewspaperRightScreen rightScreen;

    #region 数据

    /// <summary>
    /// Battle dates of the current manor, newest first after sorting. A dropdown index selects from
    /// this list, so its order must match the strings built in ShowDepot.
    /// </summary>
    private List<Other_GetManorFightNewspaperDateList.response.timesInfo> timesInfos =
        new List<Other_GetManorFightNewspaperDateList.response.timesInfo>();

    /// <summary>
    /// Index of the selected date. It is reset to 0 on each manor click and passed to the dropdown
    /// as its initial selection.
    /// </summary>
    private int clickItem;
    private int clickmanor;
    /// <summary>
    /// Manor id sent with each report request. It starts at 1 and is replaced by the id carried in
    /// each date list response.
    /// </summary>
    private long manorId = 1;

    private List<ManorSetDefine> manors = Common.m_Configs.ManorSet;

    /// <summary>
    /// Role rows of the current report, kept in the order the server sends them. The rank shown for
    /// a row is its position in this list plus one.
    /// </summary>
    private List<Other_GetManorFightNewspaper.response.roleFightInfo> roleFightInfos =
        new List<Other_GetManorFightNewspaper.response.roleFightInfo>();

    #endregion

    public UINewspaperScreen(ScreenParameter parameter) : base("UINewspaper", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewspaperCtrl;
        // Sprites are assigned only after ctrl has been cast, since every assignment in OnHuanPi
        // goes through m_Ctrl.
        OnHuanPi();
    }

    /// <summary>
    /// Assigns a fixed sprite to each listed slot of huanPi.images, loading it by name from the
    /// "uispr_newspaper" or "uispr_public" bundle. Slots 17, 34 and 35 are not assigned here and
    /// keep whatever sprite they already had. Each index used must exist in images, or the
    /// assignment throws.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_caizhi");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_weiyang_anse");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi_3 1");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhanbao_diwen");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zuzhan_caizhi");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_zhuangshi1");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_zhuangshi2");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhuangshi3");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_kuang");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhanbao_dingbu");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_12");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zuzhan_mutouban");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "renwutu");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_down2");
        m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_xinkuang");
        m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "renwutu");
        m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock2");
        m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "renwutu");
        m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_down2");
        m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_xinkuang");
        m_Ctrl.huanPi.images[48].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "renwutu");
        m_Ctrl.huanPi.images[49].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[50].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zuzhan_aoxian");
        m_Ctrl.huanPi.images[51].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zuzhan__tuqi");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The manor picker panel starts hidden. btnManor toggles it, and any manor click hides it
        // again.
        m_Ctrl.panle.SetActive(false);
        InitEvent();
        // InitScreen runs before the request is sent, so the layout callback and the right
        // sub-screen exist when the responses arrive.
        InitScreen();
        // Starts the request chain. Nothing is listed until the response reaches
        // OnGetManorFightNewspaperManorList.
        ClientSendProtocolMsg.SendGetManorFightNewspaperManorList(); //请求庄园列表
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.brnClose);
        // Each of these three registrations, and the dropdown listener below, has a matching
        // removal in OnClose.
        EventManager.RegSprotoEvent<Other_GetManorFightNewspaperManorList.response>(OnGetManorFightNewspaperManorList);
        EventManager.RegSprotoEvent<Other_GetManorFightNewspaperDateList.response>(OnGetManorFightNewspaperDateList);
        EventManager.RegSprotoEvent<Other_GetManorFightNewspaper.response>(OnGetManorFightNewspaper);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        // Each press flips the picker panel between shown and hidden.
        m_Ctrl.btnManor.onClick.AddListener(delegate { m_Ctrl.panle.SetActive(!m_Ctrl.panle.activeSelf); });
        m_Ctrl.tips.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(
                new UIRefineryManualTipsScreenParameter(71275), true);
        });
    }

    /// <summary>
    /// Selects the manor at manorIndex in lists, shows its name and asks for its battle dates. The id is
    /// narrowed from long to int for the config lookup.
    /// </summary>
    private void OnClick(int manorIndex)
    {
        m_Ctrl.panle.SetActive(false);
        // manorIndex must be a valid index into lists. The buttons capture indexes from 0 to
        // lists.Count - 1.
        var manorSetDefine = Common.m_Configs.GetManorSetByID((int)lists[manorIndex]);
        clickmanor = manorIndex;
        m_Ctrl.ManorName.text = LanguageUtil.GetLanguageMsgByID(manorSetDefine.manorName);
        // Resetting the date index makes the next dropdown open on its first entry, which is the
        // newest battle.
        clickItem = 0;
        // The date request sends the config's ID. The date response then overwrites manorId with
        // the id it carries.
        ClientSendProtocolMsg.SendGetManorFightNewspaperDateList(manorSetDefine.ID);
    }

    /// <summary>
    /// Builds one button per manor id in lists, in list order, then selects index 0, the newManorId
    /// entry. With an empty list nothing is built and no date request is sent.
    /// </summary>
    private void CreateButton()
    {
        if (lists != null && lists.Count > 0)
        {
            for (int i = 0; i < lists.Count; i++)
            {
                // Copying i into v gives each click delegate its own index. Capturing the loop
                // variable directly would make every button use its final value.
                var v = i;
                var ctrl = UnityEngine.Object.Instantiate(m_Ctrl.leftManorCtrl, m_Ctrl.trans);
                var screen = CreateSubScreen<UINewspaperLeftManorScreen>(ctrl);
                var manorSetDefine = Common.m_Configs.GetManorSetByID((int)lists[i]);
                screen.Updata(LanguageUtil.GetLanguageMsgByID(manorSetDefine.manorName));
                // Listeners are cleared before the single click handler is added, so each press
                // calls OnClick once.
                screen.m_Ctrl.btn.onClick.RemoveAllListeners();
                screen.m_Ctrl.btn.onClick.AddListener(delegate { OnClick(v); });
                ctrl.SetActiveEx(true);
            }

            // Selecting the first entry starts the date request without a user click.
            OnClick(0);
        }
    }

    private void InitScreen()
    {
        // The left layout builds UINewspaperLeftScreen cells and fills them through OnUpdateCell.
        // It holds zero cells until a report arrives.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewspaperLeftScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
        if (rightScreen == null)
        {
            rightScreen = CreateSubScreen<UINewspaperRightScreen>(m_Ctrl.rightCtrl);
        }
    }


    /// <summary>
    /// Turns timesInfos into year-month-day strings and recreates the dropdown from them, so
    /// dropdown position i is timesInfos[i]. Numbers are joined with hyphens and no padding, so
    /// month 3 shows as "3". A null or empty list hides the dropdown and no report is requested.
    /// </summary>
    private void ShowDepot()
    {
        List<string> list = new List<string>();
        if (timesInfos != null && timesInfos.Count > 0)
        {
            for (int i = 0; i < timesInfos.Count; i++)
            {
                list.Add(string.Format("{0}-{1}-{2}", timesInfos[i].year, timesInfos[i].month, timesInfos[i].day));
            }

            CommonDropDownScreenParam screenParam = new CommonDropDownScreenParam(list, clickItem, false, "News");
            // The previous dropdown is destroyed before a new one is built on the same control.
            if (dropDownScreen != null) dropDownScreen.Destroy();
            dropDownScreen = new CommonDropDownScreen(m_Ctrl.dropDown, screenParam);
            dropDownScreen.Init();
            // Calls the click handler directly with index 0, so the newest battle is requested as
            // soon as the dates are shown.
            OnClickDropDownItem(list[0], 0, false, "News");
            m_Ctrl.dropDown.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.dropDown.SetActiveEx(false);
        }
    }

    /// <summary>
    /// The index comes from the layout and stays below roleFightInfos.Count, because cellCount is
    /// set from that count.
    /// </summary>
    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewspaperLeftScreen).Updata(roleFightInfos[index], index);
    }

    private void OnGetManorFightNewspaperDateList(Other_GetManorFightNewspaperDateList.response response)
    {
        if (response != null)
        {
            // manorId follows the response, so later dropdown clicks request battles of the manor
            // this date list belongs to.
            manorId = response.manorId;
            Common.m_Configs.GetManorSetByID((int)response.manorId);
            // The response's list is used directly, not copied, and is sorted in place by
            // beginDate, largest first: values 300, 100 and 200 become 300, 200, 100.
            timesInfos = response.timeList;
            timesInfos.Sort((a, b) => b.beginDate.CompareTo(a.beginDate));
            ShowDepot();
        }
    }

    private void OnGetManorFightNewspaper(Other_GetManorFightNewspaper.response response)
    {
        // Clearing first means a null or failed response leaves an empty ranking list. In that
        // case the time label and the right panel keep their previous contents.
        roleFightInfos.Clear();
        if (response != null && response.isOK)
        {
            m_Ctrl.txtTime.text =
                TimeUtil.ConvertUnixTimeToString(response.beginDate, false, false, false); //这场战斗开始的时间
            roleFightInfos.AddRange(response.roleFightInfoList); //这场战斗所有的角色战斗信息
            rightScreen.SetMvpInfo(response.mvpInfo);
            rightScreen.ShowGuildInfo(response.GuildInfo);
            rightScreen.ShowWinGuildInfo(response.winGuildInfo);
        }

        // cellCount is set after the list is filled, so Rebuild only asks for rows that exist.
        m_Ctrl.reuseLayout.cellCount = roleFightInfos.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        // The column header follows the first row. If that row's damage is above zero, the header
        // uses one language entry, otherwise the other, matching the rule each row uses for its
        // last column.
        if (roleFightInfos.Count > 0)
        {
            m_Ctrl.proUGUI.text = roleFightInfos[0].damage > 0
                ? LanguageUtil.GetLanguageMsgByID(71282)
                : LanguageUtil.GetLanguageMsgByID(10000026);
        }
    }

    /// <summary>
    /// Receives clicks from any dropdown that shares this event and acts only on those tagged
    /// "News", the tag ShowDepot gives its dropdown.
    /// </summary>
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        if (sign != "News")
        {
            return;
        }

        // The index is within timesInfos because the dropdown was built from that same list.
        if (timesInfos != null && timesInfos.Count > 0)
        {
            // Stores the chosen index, which ShowDepot passes as the initial selection when it
            // rebuilds the dropdown.
            clickItem = index;
            ClientSendProtocolMsg.SendGetManorFightNewspaper(timesInfos[index].beginDate, manorId);
        }
    }

    /// <summary>
    /// Manor ids in button order: newManorId first, then every other id from manorIdList.
    /// </summary>
    private List<long> lists = new List<long>();

    private void OnGetManorFightNewspaperManorList(Other_GetManorFightNewspaperManorList.response response)
    {
        lists.Clear(); //清除庄园ID数据
        if (response != null)
        {
            // newManorId is added first and skipped in the loop, so it appears once: newManorId 7
            // with manorIdList 3, 7, 9 gives 7, 3, 9.
            lists.Add(response.newManorId);
            for (int i = 0; i < response.manorIdList.Count; i++)
            {
                if (response.manorIdList[i] != response.newManorId)
                {
                    lists.Add(response.manorIdList[i]);
                }
            }
        }

        // CreateButton also runs after a null response. With lists empty it returns without
        // selecting a manor.
        CreateButton();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the same four handlers InitEvent registered, so a closed screen stops receiving
        // responses and dropdown clicks.
        EventManager.UnRegSprotoEvent<Other_GetManorFightNewspaperDateList.response>(
            OnGetManorFightNewspaperDateList);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
        EventManager.UnRegSprotoEvent<Other_GetManorFightNewspaper.response>(OnGetManorFightNewspaper);
        EventManager.UnRegSprotoEvent<Other_GetManorFightNewspaperManorList.response>(
            OnGetManorFightNewspaperManorList);
        // Only the "uispr_newspaper" bundle is recycled here. Most of the sprites in OnHuanPi come
        // from it.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"));
    }
}
