/*
 * Runs the store window: four currency tabs each load a shop group into a reusable cell list, and
 * the first cell is selected after every rebuild. The item delivered by the OnSelectLuaItem event
 * is handed to the right-hand purchase sub-screen together with the current currency.
 * OnLoadSuccessed assigns the control and reskins its images from asset bundles. OnInit then wires
 * events, builds the list and the sub-screen, opens the header screen if it is not already open,
 * and switches on the first tab. A store-type head message swaps the role that the purchase pane
 * uses, and OnClose undoes the listeners, the header screen and the store bundle.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UINewStoreScreen : ScreenBase
{
    public UINewStoreScreen(ScreenParameter parameter) : base("UINewStore", parameter) { }

    private UINewStoreCtrl m_Ctrl;
    /// <summary>
    /// Currency of the active tab, which is passed to every cell and to the right pane.
    /// </summary>
    private ECurrecyType currecyType;
    /// <summary>
    /// Shop entries of the active tab's group; cell indexes map straight into this list.
    /// </summary>
    private List<ShopMallDefine> shops;
    private UINewStoreRightScreen rightScreen;
    /// <summary>
    /// Holds the singleton role until OnMessageHead replaces it with the role looked up by rid.
    /// </summary>
    private Role role = Singleton<Role>.Instance;

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnHuanPi reads m_Ctrl, so this cast must come first.
        m_Ctrl = ctrl as UINewStoreCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns each huanPi image slot a named sprite from the store, public or animation bundle,
    /// then clones the arrow prefab under the up and down anchors.
    /// </summary>
    void OnHuanPi()
    {
        // The indexes are fixed slots in the control's image list; slots not listed here, such as
        // 29, 30, 32, 33, 35 and 36, keep the sprite they already had.
        m_Ctrl.huanPi.images[0].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_yezishu");
        m_Ctrl.huanPi.images[1].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_bg7");
        m_Ctrl.huanPi.images[2].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shengzi");
        m_Ctrl.huanPi.images[3].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shengzi");
        m_Ctrl.huanPi.images[4].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shengzi");
        m_Ctrl.huanPi.images[5].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shengzi");
        m_Ctrl.huanPi.images[6].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_t_56");
        m_Ctrl.huanPi.images[7].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_t_55");
        m_Ctrl.huanPi.images[8].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[9].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_t_56");
        m_Ctrl.huanPi.images[10].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_t_55");
        m_Ctrl.huanPi.images[11].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "gold");
        m_Ctrl.huanPi.images[12].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_t_56");
        m_Ctrl.huanPi.images[13].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_t_55");
        m_Ctrl.huanPi.images[14].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[15].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_t_56");
        m_Ctrl.huanPi.images[16].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_t_55");
        m_Ctrl.huanPi.images[17].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[18].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[19].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[20].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_96");
        m_Ctrl.huanPi.images[21].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "btn_96_3");
        m_Ctrl.huanPi.images[22].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[23].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_renwushuxing-shuzhikuang3");
        m_Ctrl.huanPi.images[24].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[25].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "bangding");
        m_Ctrl.huanPi.images[26].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_bg15");
        m_Ctrl.huanPi.images[27].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_tanchu_anse");
        m_Ctrl.huanPi.images[28].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shangcheng_zhuangshi");
        m_Ctrl.huanPi.images[31].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shangcheng_zhuangshi");
        m_Ctrl.huanPi.images[34].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shangcheng_zhuangshi2");
        m_Ctrl.huanPi.images[37].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shangcheng_zhuangshi");
        m_Ctrl.huanPi.images[38].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shangcheng_zhuangshi2");
        m_Ctrl.huanPi.images[39].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_shangcheng_zhuangshi");
        m_Ctrl.huanPi.images[40].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_wenzi-kuang");
        m_Ctrl.huanPi.images[41].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[42].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[43].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[44].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[45].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_wenzi-kuang");
        m_Ctrl.huanPi.images[46].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[47].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"), "img_wenzi-kuang");
        m_Ctrl.huanPi.images[48].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "denar");
        m_Ctrl.huanPi.images[49].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        // Instantiate parents the clone under m_Ctrl.up, and the y scale of -1 mirrors it
        // vertically so it points the opposite way from the down arrow.
        GameObject up = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up);
        // The UnityEngine.Object bool check skips setup if the clone is missing or destroyed.
        if (up)
        {
            up.transform.localPosition = Vector3.zero;
            up.transform.localScale = new Vector3(1f, -1, 1);
        }
        GameObject down = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down);
        if (down)
        {
            down.transform.localPosition = Vector3.zero;
            // The down arrow keeps the prefab's own orientation.
            down.transform.localScale = Vector3.one;
        }
    }
    /// <summary>
    /// Events are hooked before tab1 is switched on, so a tab change raised by NewIsOn reaches
    /// SetSubScreen with the list already configured.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitFEvent();
        InitScreen();
        // The header screen opens here only if it is not already open, but OnClose closes it in
        // either case.
        if (GameUIManager.Instance.GetUI<UIWuKaiScreen>() == null)
        {
            GameUIManager.Instance.OpenUI<UIWuKaiScreen>(new UIWuKaiScreenParameter(HeadType.store), true);
        }
        // tab1 is wired to Diamond, so the store opens on the Diamond group.
        m_Ctrl.tab1.NewIsOn = true;

    }
    void InitFEvent()
    {
        // OnUpdateItem receives the item screen that was chosen in the list.
        EventManager.OnSelectLuaItem.AddEventListener(OnUpdateItem);
    }

    void InitScreen()
    {
        // Cells are created as UIStoreItemScreen; the count starts at 0 until the first
        // SetSubScreen call sets it.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIStoreItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
        m_Ctrl.reuseLayout.cellCount = 0;
        // The right pane is a sub-screen of this screen, built on storeRightCtrl.
        rightScreen = CreateSubScreen<UINewStoreRightScreen>(m_Ctrl.storeRightCtrl);
    }
    /// <summary>
    /// Selecting a cell forwards to that cell's own OnClick.
    /// </summary>
    private void OnSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UIStoreItemScreen).OnClick();
    }

    /// <summary>
    /// index stays below cellCount, which SetSubScreen sets to shops.Count, so it is always within
    /// the current list.
    /// </summary>
    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIStoreItemScreen).UpdateItem(shops[index], currecyType);
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Removing before adding keeps a single OnMessageHead registration even if InitEvent runs
        // again.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);
        // The toggle value v is ignored, so every value change on a tab reloads that tab's group;
        // note that tab 3 maps to Medal and tab 4 to Stone.
        m_Ctrl.tab1.onValueChanged.AddListener((v) => SetSubScreen(ECurrecyType.Diamond));
        m_Ctrl.tab2.onValueChanged.AddListener((v) => SetSubScreen(ECurrecyType.OnLine));
        m_Ctrl.tab3.onValueChanged.AddListener((v) => SetSubScreen(ECurrecyType.Medal));
        m_Ctrl.tab4.onValueChanged.AddListener((v) => SetSubScreen(ECurrecyType.Stone));
    }

    /// <summary>
    /// Loads the shop group whose id is the currency's integer value, resizes and rebuilds the
    /// list, then selects cell 0.
    /// </summary>
    void SetSubScreen(ECurrecyType type)
    {
        currecyType = type;
        shops = DataManager.Instance.GetShopMallByGroup((int)currecyType);
        m_Ctrl.reuseLayout.cellCount = shops.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
        // The selection runs as a coroutine through CoroutineMgr under EWorkType.Geming, not as a
        // direct call.
        CoroutineMgr.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell((0 ) , true));
    }
    void OnUpdateItem(UIStoreItemScreen subScreen)
    {
        // The right pane reloads with the cell's shop and the current tab's currency, which also
        // resets its quantity to 1.
        rightScreen.UpdateScreen(subScreen.shop, currecyType);
    }
    private void OnMessageHead(long rid, GameObject obj, HeadType headType)
    {
        if (headType != HeadType.store)
            return;
        // Only store-type head messages get this far; the role for rid comes from MultiDataMgr and
        // is passed to the right pane, which re-renders if a shop is set.
        role = MultiDataMgr<Role>.GetEx(rid);
        rightScreen.SetRole(role);
    }
    protected override void OnClose()
    {
        // Undoes what OnInit set up, removing the listeners and the header screen.
        base.OnClose();
        EventManager.OnSelectLuaItem.RemoveListener(OnUpdateItem);
        GameUIManager.Instance.CloseUI<UIWuKaiScreen>();
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        // Only the uispr_uistore bundle is recycled; the uispr_public and uispr_animation bundles
        // that OnHuanPi also reads are not recycled here.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore"));
        // OnShowRole is broadcast last, after this screen's own cleanup.
        EventManager.OnShowRole.BroadcastMessage();
    }
}
