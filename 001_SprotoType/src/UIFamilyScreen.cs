/*
 * Lists guilds page by page from the server, shows details of the guild the player clicks, and
 * lets the player join that guild or create a new one. OnLoadSuccessed assigns the control and
 * parameter, swaps the skin sprites and adds the battle animation. OnInit registers the protocol
 * and event handlers and requests page 1. Each list response replaces the page data and rebuilds
 * the reuse layout, which fills its cells through OnUpdateFindItem. A click on a cell stores the
 * chosen guild in info, which the join button sends. OnClose removes the handlers that OnInit
 * registered.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIFamilyScreen : ScreenBase
{

    #region 组件参数

    /// <summary>
    /// Assigned by a cast in OnLoadSuccessed and read by OnInit and every handler after it.
    /// </summary>
    private UIFamilyCtrl m_Ctrl;
    /// <summary>
    /// May be null; OnInit and OnHuanPi check for that before reading noFamily or zhuZhan.
    /// </summary>
    private UIFamilyScreenParameter m_Param;

    #endregion

    #region 内部字段

    /// <summary>
    /// One-based current page as reported by the server, and the base for the rank numbers that
    /// OnUpdateFindItem shows.
    /// </summary>
    private int familyIndex;
    /// <summary>
    /// Total page count from the last response; it stays 0 until the first response arrives, and
    /// while it is 0 OnPaging does nothing.
    /// </summary>
    private int familyMax;

    /// <summary>
    /// Highlight object of the cell selected now; it is hidden when another cell is chosen.
    /// </summary>
    private GameObject select;
    /// <summary>
    /// Guild chosen by the last cell click; while it is null the join button sends nothing.
    /// </summary>
    private NewGuildInfo info;

    /// <summary>
    /// Animation instance placed under btnZhuZhan; it is assigned only if instantiation returned an
    /// object.
    /// </summary>
    GameObject Zuzhan;

    /// <summary>
    /// Guilds of the page shown now, indexed the same way as the reuse layout cells.
    /// </summary>
    List<NewGuildInfo> newGuilds = new List<NewGuildInfo>();

    #endregion

    public UIFamilyScreen(ScreenParameter parameter) : base("UIFamily", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIFamilyCtrl;
        m_Param = param as UIFamilyScreenParameter;
        OnHuanPi();
    }

    /// <summary>
    /// Each sprite is loaded from a named asset bundle into a fixed slot, so the order of
    /// huanPi.images in the prefab must match these indices.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_huodong-dikuang");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "renwutu3");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_paiming-1");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_paiming-2");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_paiming-3");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_hengtiao");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_jiazhujieshao-1");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_jiazhu_kuang");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_jiazhu_kuang2");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_jiazhu_zhuangshi");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_jiazhu_zhuangshi");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_jiazhu-ditu");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_down2");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "img_down2");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_family"), "btn_128");




        // The prefab is created as a child of btnZhuZhan, so it moves and scales with the button.
        GameObject go = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_zhankuang"), m_Ctrl.btnZhuZhan.transform);
        if (go)
        {
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one*1.3f;
            // As the first sibling it is drawn behind the button's other children.
            go.transform.SetAsFirstSibling();
            Zuzhan = go;
            // The first child's image is made fully transparent while the object itself stays
            // active.
            Zuzhan.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0);
            // The animation runs only when a parameter was passed and its zhuZhan flag is set;
            // SendManorFightIsOpen can switch it later.
            Zuzhan.GetComponent<Animator>().enabled = m_Param != null && m_Param.zhuZhan;
            Zuzhan.SetActive(true);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        // The create and join buttons show only for a player without a family; with no parameter
        // they keep their prefab state.
        if (m_Param != null)
        {
            m_Ctrl.butcreate.gameObject.SetActiveEx(m_Param.noFamily);
            m_Ctrl.butadd.gameObject.SetActiveEx(m_Param.noFamily);
        }

        // Placeholder until the first list response, which writes the page as "page/allPage".
        m_Ctrl.page.text = "0 / 0";

        // Each of these handlers is unregistered in OnClose.
        EventManager.RegSprotoEvent<NewGuild_NewGuildList.response>(NewGuildList);
        EventManager.RegSprotoEvent<NewGuild_NewCreateGuild.response>(NewCreateGuild);
        EventManager.RegSprotoEvent<NewGuild_NewGuildJoinGuild.response>(NewGuildJoinGuild);

        // The item event delivers the clicked guild together with that cell's highlight object.
        EventManager.OnClickFamilyItem.AddEventListener(OnShowFamilyInfo);

        InitButtonEvent();
        InitScreen();

        // The empty-detail panel shows until the first cell is clicked.
        m_Ctrl.noClick.SetActive(true);
        m_Ctrl.clickInfo.SetActive(false);

        // Requests page 1; the layout is filled only when the response reaches NewGuildList.
        ShowNoGuild();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.SendManorFightIsOpen.RemoveListener(SendManorFightIsOpen);
        EventManager.UnRegSprotoEvent<NewGuild_NewGuildList.response>(NewGuildList);
        EventManager.UnRegSprotoEvent<NewGuild_NewCreateGuild.response>(NewCreateGuild);
        EventManager.UnRegSprotoEvent<NewGuild_NewGuildJoinGuild.response>(NewGuildJoinGuild);
        EventManager.OnClickFamilyItem.RemoveListener(OnShowFamilyInfo);
    }

    void InitButtonEvent()
    {
        EventManager.SendManorFightIsOpen.AddEventListener(SendManorFightIsOpen);
        m_Ctrl.butcreate.onClick.AddListener(OnShowCreateFamily);
        m_Ctrl.butadd.onClick.AddListener(OnAddFamily);
        m_Ctrl.btnClose.onClick.AddListener(CloseSelf);
        m_Ctrl.butright.onClick.AddListener(() => { OnPaging(1); });
        m_Ctrl.butleft.onClick.AddListener(() => { OnPaging(-1); });

        m_Ctrl.manor.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyManorPanelScreen>();
        });
        m_Ctrl.btnZhuZhan.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyVideoScreen>(new UIFamilyVideoScreenParameter(m_Param.zhuZhan ? 1 : 2));
        });
    }

    /// <summary>
    /// The page wraps at both ends. With familyMax 3, moving right from 3 gives 4, which becomes 1,
    /// and moving left from 1 gives 0, which becomes 3. familyIndex changes at once, but the label
    /// and cells change only when the response arrives.
    /// </summary>
    void OnPaging(int paging)
    {
        if (familyMax > 0)
        {
            familyIndex += paging;
            if (familyIndex <= 0) familyIndex = familyMax;
            else if (familyIndex > familyMax) familyIndex = 1;

            ClientSendProtocolMsg.SendNewGuildList(familyIndex);
        }
    }

    void OnAddFamily()
    {
        if (info == null) return;
        ClientSendProtocolMsg.SendNewGuildJoinGuild(info.guildId);
    }
    void OnShowCreateFamily()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UICreateFamilyScreen>();
    }

    /// <summary>
    /// The cell type and update callback must be set before any rebuild. The first cell count comes
    /// from the cached GuildList and is 0 when that cache is null, and the next list response
    /// replaces it.
    /// </summary>
    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(CreateFamilyItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateFindItem;

        if (Singleton<GuildList>.Instance.m_GuildListInfo == null)
        {
            m_Ctrl.reuseLayout.cellCount = 0;
            return;
        }
        m_Ctrl.reuseLayout.cellCount = Singleton<GuildList>.Instance.m_GuildListInfo.Count;
    }

    /// <summary>
    /// Resets to page 1 and asks the server for it.
    /// </summary>
    void ShowNoGuild()
    {
        familyIndex = 1;
        ClientSendProtocolMsg.SendNewGuildList(familyIndex);
    }

    /// <summary>
    /// Switches the battle animation on or off for the flag the event sends.
    /// </summary>
    void SendManorFightIsOpen(bool flg)
    {
        Zuzhan.GetComponent<Animator>().enabled = flg;
    }


    /// <summary>
    /// The rank number assumes six guilds per page: on page 2 the cell at index 0 shows (2-1)*6+1 =
    /// 7. The last argument is true when this cell holds the selected guild, so the selection stays
    /// highlighted after a page rebuild.
    /// </summary>
    void OnUpdateFindItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as CreateFamilyItemScreen).Updata(newGuilds[index], (familyIndex - 1) * 6 + (index + 1), this.info != null && this.info.guildId == newGuilds[index].guildId);
    }

    /// <summary>
    /// Moves the highlight to the clicked cell, keeps the guild for joining and fills the detail
    /// fields. The guild's icon string is also stored as the helper's current badge colour data
    /// before the badge texture is drawn from it.
    /// </summary>
    void OnShowFamilyInfo(NewGuildInfo info, GameObject select)
    {
        if (this.select) { this.select.SetActive(false); }
        this.select = select;
        select.SetActive(true);
        this.info = info;

        m_Ctrl.id.text = "ID:" + this.info.guildId;
        m_Ctrl._name.text = this.info.guildName;
        m_Ctrl.info.text = this.info.guildDeclar;

        SingletonTemplate<UIFamilyHelper>.Instance.famlyBadgeColor = info.guildDiyIcon;
        SingletonTemplate<UIFamilyHelper>.Instance.SetFamlyBadgeTexture(m_Ctrl.raw, info.guildDiyIcon);

        // The empty panel switches to the detail panel only on the first selection.
        if (!m_Ctrl.clickInfo.activeSelf)
        {
            m_Ctrl.noClick.SetActive(false);
            m_Ctrl.clickInfo.SetActive(true);
        }
    }
    #region 协议回调

    /// <summary>
    /// 请求工会列表返回
    /// response guildList {
    ///  .NewGuildInfo: 
    ///  guildId 0 : integer
    ///  guildName 1 : string
    ///  level 2 : integer
    ///  guildCreateType 3 : integer
    ///  guildDiyIcon 4 : string
    ///  guildDeclar 5 : string
    ///  guildManagementRetain 6 : integer
    ///  guildQueen 7 : integer
    ///  likeHistoryGet 8 : integer
    ///  guildLikeNumsCurrent 9 : integer
    ///  guildCreateTime 10 : integer
    ///  member_num 11 : integer
    ///  memberIndex 12 : integer
    /// }
    /// page 1 : integer
    /// allPage 2 : integer
    /// </summary>
    void NewGuildList(NewGuild_NewGuildList.response response)
    {
        if (response != null)
        {
            // Empties the previous list object, then keeps the response's own list instead of
            // copying it.
            this.newGuilds.Clear();
            this.newGuilds = response.guildList;

            // page and allPage are protocol integers, cast here to int.
            this.familyIndex = (int)response.page;
            this.familyMax = (int)response.allPage;

            m_Ctrl.reuseLayout.cellCount = this.newGuilds.Count;

            // The rebuild makes the layout call OnUpdateFindItem again for the new page's guilds.
            m_Ctrl.reuseLayout.Rebuild(true);
            m_Ctrl.page.text = this.familyIndex + "/" + this.familyMax;
        }
    }

    /// <summary>
    /// 创建工会返回
    /// response {
    /// newGuildinfo 0 : NewGuildInfo
    ///  .NewGuildInfo: 
    ///  guildId 0 : integer
    ///  guildName 1 : string
    ///  level 2 : integer
    ///  guildCreateType 3 : integer
    ///  guildDiyIcon 4 : string
    ///  guildDeclar 5 : string
    ///  guildManagementRetain 6 : integer
    ///  guildQueen 7 : integer
    ///  likeHistoryGet 8 : integer
    ///  guildLikeNumsCurrent 9 : integer
    ///  guildCreateTime 10 : integer
    ///  member_num 11 : integer
    ///  memberIndex 12 : integer
    /// }
    /// </summary>
    /// <param name="response"></param>
    void NewCreateGuild(NewGuild_NewCreateGuild.response response)
    {
        // The response content is not read; any reply opens the family panel and closes this
        // screen.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyPanelScreen>(new UIFamilyPanelScreenParameter(false));
        CloseSelf();
    }

    /// <summary>
    /// 加入公会返回
    /// </summary>
    /// <param name="response"></param>
    void NewGuildJoinGuild(NewGuild_NewGuildJoinGuild.response response)
    {
        // Success is judged from the role's guildId, not from the response; if it is still 0 the
        // screen stays open.
        if (Singleton<Role>.Instance.roleAttr.guildId > 0)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyPanelScreen>(new UIFamilyPanelScreenParameter(false));
            CloseSelf();
        }
    }

    #endregion

}
