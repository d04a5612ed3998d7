/*
 * Shows one pet's feeding progress and four feed slots, and keeps the slots locked while the feed
 * cooldown runs. InitScreen rebuilds the slot sub-screens from the pet info in the parameter and
 * from a slot choice kept in local storage. GetInfo then draws the progress, closes the screen
 * once the eat count equals eggCount, and either unlocks the slots or starts a one-second
 * scheduler whose Data ticks count the remaining seconds down. Server responses to
 * NewPet_AddEggGrow and NewPet_AddEggTime trigger a full InitScreen rebuild, and the confirm
 * button sends the AddEggTime request that leads to one.
 */
using Data;
using LitJson;
using System.Collections.Generic;
using System;
using UnityEngine.Events;
using UnityEngine;

public class UIWeiYangPetScreen : ScreenBase
{
    private UIWeiYangPetCtrl m_Ctrl;
    private UIWeiYangPetScreenParameter m_Param;
    private Scheduler scheduler;
    /// <summary>
    /// Remaining cooldown seconds. GetInfo sets it from the clock, and each scheduler tick then
    /// decrements it.
    /// </summary>
    private long timeN;
    private List<UIWeiYangPetItemScreen> m_ItemList = new List<UIWeiYangPetItemScreen>();
    /// <summary>
    /// Read from config when the screen object is constructed. The eat count is compared with it
    /// for both progress and closing.
    /// </summary>
    private int eggCount = Common.m_Configs.GetConfig().eggEatCount;
    public UIWeiYangPetScreen(ScreenParameter parameter) : base("UIWeiYangPet", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIWeiYangPetCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Fills twenty-one skin slots of huanPi by bundle and sprite name, so the prefab's list needs
    /// at least twenty-one entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_diban2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_egg");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_btn_weiyang");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_btn_yaoji");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_btn_yaoji");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_btn_yaoji");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_btn_yaoji");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_daojishi");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIWeiYangPetScreenParameter;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Each response rebuilds the whole screen. OnClose unregisters both handlers.
        EventManager.RegSprotoEvent<SprotoType.NewPet_AddEggGrow.response>(OnAddEggGrow);
        EventManager.RegSprotoEvent<SprotoType.NewPet_AddEggTime.response>(OnAddEggTime);

        m_Ctrl.btnTeXiaoYao.onClick.AddListener(() => { SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70006, SingletonTemplate<DataManager>.Instance.GetItemNameById(20629)), (result) =>
        {
            if (result == EResult.Yes)
            {
                // Only a Yes answer sends the request, which identifies the pet by its index and
                // the role id.
                ClientSendProtocolMsg.SendAddEggTime(m_Param.petInfo.petIndex, m_Param.role.roleAttr.rid);
            }
        }), true); });
    }

    private void InitScreen()
    {
        // Clearing old sub-screens and the list first lets InitScreen run again on every server
        // response without duplicating slots.
        ClearSubScreens<UIWeiYangPetItemScreen>();
        m_ItemList.Clear();

        // The stored value holds one list index per slot, joined by '-', for example "2-0-1-3".
        string _lastIndex = LocalStore.GetStringValue("RongheYaoIndex");
        List<int> index = new List<int>() { 0,0,0,0};
        // A missing value, or one without '-', is replaced with the default, and all slots use
        // index 0.
        if (string.IsNullOrEmpty(_lastIndex) || !_lastIndex.Contains('-'))
        {
            LocalStore.SetStringValue("RongheYaoIndex", "0-0-0-0");
        }
        else
        {
            // Parses each part into index, so "2-0-1-3" gives [2, 0, 1, 3]. Parts must be numeric
            // and there can be at most four, since index has four entries.
            string[] _indexs = _lastIndex.Split('-');
            for (int i = 0; i < _indexs.Length; i++)
            {
                index[i] = Convert.ToInt32(_indexs[i]);
            }
        }

        for (int i = 0; i < m_Ctrl.petItemCtrls.Count; i++)
        {
            var _itemScreen = CreateSubScreen<UIWeiYangPetItemScreen>(m_Ctrl.petItemCtrls[i], null);

            // Already-eaten item per slot, left at 0 when the pet has none.
            List<long> _itemIds = new List<long>() { 0,0,0,0};
            // A non-empty list is read at positions 0 to 3, so it must hold at least four ids.
            if (m_Param.petInfo.fusionEatList != null && m_Param.petInfo.fusionEatList.Count > 0)
            {
                _itemIds[0] = m_Param.petInfo.fusionEatList[0];
                _itemIds[1] = m_Param.petInfo.fusionEatList[1];
                _itemIds[2] = m_Param.petInfo.fusionEatList[2];
                _itemIds[3] = m_Param.petInfo.fusionEatList[3];
            }

            // Slot i binds to list GetWeiyangDanyao(i) at the stored index, so with index [2, 0,
            // 1, 3] slot 0 shows entry 2 of list 0. Updata receives the eaten id, the chosen id,
            // the slot number, the pet index and the role id. Controls past the fourth are created
            // and kept in m_ItemList but are not bound.
            switch (i)
            {
                case 0:
                    var _itemId = SingletonTemplate<DataManager>.Instance.GetWeiyangDanyao(0);
                    var j = index[i];
                    _itemScreen.Updata(_itemIds[0], _itemId[j], 0, m_Param.petInfo.petIndex, m_Param.role.roleAttr.rid);
                    break;
                case 1:
                    var _itemId1 = SingletonTemplate<DataManager>.Instance.GetWeiyangDanyao(1);
                    var j1 = index[i];
                    _itemScreen.Updata(_itemIds[1], _itemId1[j1], 1, m_Param.petInfo.petIndex, m_Param.role.roleAttr.rid);
                    break;
                case 2:
                    var _itemId2 = SingletonTemplate<DataManager>.Instance.GetWeiyangDanyao(2);
                    var j2 = index[i];
                    _itemScreen.Updata(_itemIds[2], _itemId2[j2], 2, m_Param.petInfo.petIndex, m_Param.role.roleAttr.rid);
                    break;
                case 3:
                    var _itemId3 = SingletonTemplate<DataManager>.Instance.GetWeiyangDanyao(3);
                    var j3 = index[i];
                    _itemScreen.Updata(_itemIds[3], _itemId3[j3], 3, m_Param.petInfo.petIndex, m_Param.role.roleAttr.rid);
                    break;
                default:
                    break;
            }

            m_ItemList.Add(_itemScreen);
        
        }

        // The header level text uses the pet's trans and level values.
        m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, m_Param.petInfo.trans, m_Param.petInfo.level);
        var monster = Common.m_Configs.GetMonsterByID(m_Param.petInfo.fusionPetId);
        // Icon, name and properties are set only when the fused pet id has a monster config entry.
        if (monster != null)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetPetStaticImage(monster.imageId);
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monster.ID);
            m_Ctrl.SetProperty.SetMonsterProperty(monster);
        }

        // Runs after the loop so m_ItemList holds every slot before GetInfo locks or unlocks them.
        GetInfo();
    }

    private void Data()
    {
        // Counts down by one per tick rather than rereading the clock. The text is redrawn before
        // the zero check, so the last tick shows the final value.
        timeN--;

        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(34490) + ":" + TimeUtil.getLeftTime(timeN, true);

        // At zero the timer is stopped and cleared, then the slots are unlocked, just as GetInfo
        // does for an elapsed cooldown.
        if (timeN <= 0)
        {
            if (scheduler != null)
            {
                scheduler.StopScheduler();
                scheduler = null;
            }

            m_Ctrl.txtOver.SetActiveEx(false);
            foreach (var _itemScreen in m_ItemList)
            {
                _itemScreen.SetBut(true);
            }
        }
    }

    private void GetInfo()
    {
        // Equality ends the screen: no progress is drawn and no timer is started.
        if (m_Param.petInfo.fusionEatCount == eggCount)
        {
            CloseSelf();
            return;
        }

        // Float division for the bar. For example, 3 eaten of 10 gives 0.3 and the text 3/10.
        m_Ctrl.imgJinDu.fillAmount = (float)m_Param.petInfo.fusionEatCount / (float)eggCount;
        m_Ctrl.txtJinDu.text = m_Param.petInfo.fusionEatCount + "/" + eggCount;

        // Any timer from a previous build is stopped first, so a rebuild never leaves two
        // countdowns running.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
            scheduler = null;
        }
        // The cooldown is over once the current Unix time has reached fusionNextEatTime.
        if (TimeUtil.GetUnixTime() - m_Param.petInfo.fusionNextEatTime >= 0) 
        {
            m_Ctrl.txtOver.SetActiveEx(false);
            foreach (var _itemScreen in m_ItemList)
            {
                _itemScreen.SetBut(true);
            }
        }
        else
        {
            m_Ctrl.txtOver.SetActiveEx(true);
            foreach (var _itemScreen in m_ItemList)
            {
                _itemScreen.SetBut(false);
            }

            // Remaining seconds: a next eat time of 1000 and a current time of 940 give 60. The
            // value is drawn at once and then counted down by Data.
            timeN = m_Param.petInfo.fusionNextEatTime - TimeUtil.GetUnixTime();
            var _time = TimeUtil.getLeftTime(timeN, true);
            m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(34490) + ":" + _time;
            // Ticks every second on the coroutine manager. Data stops it at zero, and GetInfo and
            // OnClose stop it early.
            scheduler = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, -1, 1f, Data).StartScheduler();
        }
    }

    private void OnAddEggGrow(SprotoType.NewPet_AddEggGrow.response response)
    {
        InitScreen();
    }
    private void OnAddEggTime(SprotoType.NewPet_AddEggTime.response response)
    {
        InitScreen();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // The timer belongs to this screen and is stopped here so Data does not keep ticking after
        // close.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
            scheduler = null;
        }
        EventManager.UnRegSprotoEvent<SprotoType.NewPet_AddEggGrow.response>(OnAddEggGrow);
        EventManager.UnRegSprotoEvent<SprotoType.NewPet_AddEggTime.response>(OnAddEggTime);
    }
}
