/*
 * Runs the store window. After load, it puts fixed sprites into the huanPi image slots. OnInit
 * then wires the close button, the four tabs and the events, sets up the reusable cell layout and
 * the detail subscreen, and switches on the first tab. Choosing a tab loads that currency group's
 * entries, rebuilds the layout and, through a coroutine, selects cell 0. A selected cell
 * broadcasts OnSelectLuaItem, which this screen forwards to the detail subscreen with the current
 * currency. OnClose removes the listeners, closes the header panel only if this screen opened it,
 * and recycles the uispr_uistore bundle.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;


public class UIStoreScreen : ScreenBase
{
    private UIStoreCtrl m_Ctrl;

    /// <summary>
    /// Currency of the active tab; it is passed to every cell and to the detail panel so both show
    /// the same currency.
    /// </summary>
    private ECurrecyType currecyType;

    /// <summary>
    /// Entries of the active tab, indexed by cell index; null until a tab is chosen.
    /// </summary>
    private List<ShopMallDefine> shops;

    private UIStoreRightScreen rightScreen;

    /// <summary>
    /// Replaced by the role looked up in OnMessageHead, which is also handed to the detail panel.
    /// </summary>
    private Role role = Singleton<Role>.Instance;

    /// <summary>
    /// Set when this store opened the header panel, so that OnClose closes only a header it opened.
    /// </summary>
    private bool isOpenHead;

    #region 基础
    public UIStoreScreen(ScreenParameter parameter) : base("UIStore", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnHuanPi and OnInit both read m_Ctrl, so it must be set here first.
        m_Ctrl = ctrl as UIStoreCtrl;
        OnHuanPi();//换皮
    }
    /// <summary>
    /// Assigns a sprite loaded by name from a bundle to slots 0 to 26 and 29 to 38 of
    /// huanPi.images, so the list needs at least 39 entries. Slots 27 and 28 keep whatever sprite
    /// they already had.
    /// </summary>
    private void OnHuanPi()
    {
        {
            //=====================背景图片替换====================
            //面板背景

            m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_yezishu");

            m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_bg7");

            // Slots 2 to 5 all use img_shengzi.
            m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_shengzi");
            m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_shengzi");
            
            m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_shengzi");
            m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_shengzi");
            
            m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_t_56");
            m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_t_55");
            
            
            
            // Slots 8, 11 and 14 take the denar, gold and lockDenar sprites, each followed by the
            // btn_t_56 and btn_t_55 pair; slot 17 takes stone, with btn_3 after it.
            m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation")
           , "denar");
            m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_t_56");
            m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_t_55");
            
            
            m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "gold");
            m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_t_56");
            m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_t_55");
            
            
            
            m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "lockDenar");
            m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_t_56");
            m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_t_55");
            
            
            
            m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "stone");
            m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "btn_3");
            
            
            
            m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_96");
            m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "btn_96_3");
            
            
            m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_beibao-wuping");
            
            
            
            m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_renwushuxing-shuzhikuang3");
            
            
            
            m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation")
           , "denar");
            
            
            
            m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_lineshitou20");
            
            
            //背景区域
            
            m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_bg15");
            
            //底部遮罩颜色
            m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_tanchu_anse");

            //数值框
            
            m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_wenzi-kuang");

            // Slots 30 to 33 alternate btn_mutou with the minus and plus signs from uispr_public.
            m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "btn_mutou");
            
            m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "cow_minussign");
            
            m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "btn_mutou");
            
            m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "cow_plus");

            // Slots 34 to 37 pair img_wenzi-kuang with denar twice.
            m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_wenzi-kuang");
           
           m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation")
           , "denar");
           
           m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
           , "img_wenzi-kuang");
           
           m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation")
           , "denar");
            
            
            // 按钮
            
            m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
           , "btn_6_big1");
            
        }

    }

    protected override void OnInit()
    {
        base.OnInit();
        // Order matters here. Handlers are attached and rightScreen is created before tab1 is
        // switched on at the end, because the tab handler rebuilds the list and cell selection
        // reaches rightScreen.
        InitEvent();
        InitFEvent();
        InitScreen();
        // The header panel is opened only when it is not already open. OnClose closes it if this
        // store opened it.
        if (SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>() == null)
        {
            isOpenHead = true;
            SingletonMono<GameUIManager>.Instance.OpenUI<UIWuKaiScreen>(new UIWuKaiScreenParameter(HeadType.store));
        }
        // Starts on tab1, whose handler in InitEvent selects the Diamond group.
        m_Ctrl.tab1.NewIsOn = true;
    }

    private void InitFEvent()
    {
        EventManager.OnSelectLuaItem.AddEventListener(OnUpdateItem);
    }

    private void InitScreen()
    {
        // Cells are created as UIStoreItemScreen, the type OnSelectCell and OnUpdateCell cast to;
        // cellCount stays 0 until a tab supplies entries.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIStoreItemScreen);

        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
        m_Ctrl.reuseLayout.cellCount = 0;
        // Created before tab1 is switched on, since OnUpdateItem and OnMessageHead call into it.
        rightScreen = CreateSubScreen<UIStoreRightScreen>(m_Ctrl.ctrlBase);
    }


    private void OnSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UIStoreItemScreen).OnClick();
    }

    /// <summary>
    /// The index maps straight into shops, so cellCount must equal shops.Count, as SetSubScreen
    /// sets it.
    /// </summary>
    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIStoreItemScreen).UpdateItem(shops[index], currecyType);
    }
    #endregion

    #region 触发事件
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Removing before adding keeps a single OnMessageHead handler even if InitEvent runs
        // again.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);

        // The toggle value v is not read, so any value change on a tab reloads that tab's group.
        // tab1 maps to Diamond, tab2 to OnLine, tab3 to Medal and tab4 to Stone.
        m_Ctrl.tab1.onValueChanged.AddListener((v) =>
        {
            SetSubScreen(ECurrecyType.Diamond);
        });

        m_Ctrl.tab2.onValueChanged.AddListener((v) =>
        {
            SetSubScreen(ECurrecyType.OnLine);
        });

        m_Ctrl.tab3.onValueChanged.AddListener((v) =>
        {
            SetSubScreen(ECurrecyType.Medal);
        });

        m_Ctrl.tab4.onValueChanged.AddListener((v) =>
        {
            SetSubScreen(ECurrecyType.Stone);
        });


    }


    /// <summary>
    /// The group id is the enum's integer value. The layout is rebuilt with the new count before
    /// the coroutine on CoroutineMgr selects cell 0, so the selection happens on cells that already
    /// exist.
    /// </summary>
    private void SetSubScreen(ECurrecyType type)
    {
        currecyType = type;
        shops = SingletonTemplate<DataManager>.Instance.GetShopMallByGroup((int)currecyType);
        m_Ctrl.reuseLayout.cellCount = shops.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0, true));
    }
    /// <summary>
    /// Uses the active tab's currency, not one stored on the cell.
    /// </summary>
    void OnUpdateItem(UIStoreItemScreen subScreen)
    {
        rightScreen.UpdateScreen(subScreen.shop, currecyType);
    }


    /// <summary>
    /// Only store headers are handled. The role is looked up by rid and passed on, so the detail
    /// panel redraws with that role's balances.
    /// </summary>
    void OnMessageHead(long rid, GameObject obj, HeadType headType)
    {
        if (headType != HeadType.store)
        {
            return;
        }
        role = MultiDataMgr<Role>.GetEx(rid);
        rightScreen.SetRole(role);
    }

    //关闭页面
    protected override void OnClose()
    {

        base.OnClose();
        // Without this, a closed store would still react to cell selections broadcast by other
        // screens.
        EventManager.OnSelectLuaItem.RemoveListener(OnUpdateItem);

        if (isOpenHead)
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<UIWuKaiScreen>();
        }
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);

        //释放
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
          SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"));

    }

    #endregion

}
