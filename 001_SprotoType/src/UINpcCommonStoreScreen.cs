/*
 * NPC store window: a left reuse layout lists the NPC's npcArgs goods, and a right sub-screen
 * handles buying. InitEvent and InitScreen use m_Ctrl, which is assigned only in OnLoadSuccessed,
 * so that must run before OnInit. OnInit reads the npc id, loads the NPC config, registers the
 * close button, and builds the list. It then starts the coroutine that selects the first row and
 * creates the purchase panel. A selected row broadcasts OnSelectNpcItem, which the purchase panel
 * listens to; this screen only fills rows and forwards layout selections. OnClose recycles the
 * store sprite bundle.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINpcCommonStoreCtrl : UICtrlBase
{
    public ReuseLayout reuseLayout;
    
    public TextMeshProUGUI txtTitle;
    public Button     btnClose;
    public UINpcCommonStoreRightCtrl rightCtrl;
    public UIImgHuanPi huanPi;
}

/// <summary>
/// Carries only the NPC id. It is used to open this window and, as a fresh instance, for the
/// purchase panel.
/// </summary>
public class UINpcCommonStoreScreenParam : ScreenParameter
{
    public long npcId;
    public UINpcCommonStoreScreenParam(long id)
    {
        npcId = id;
    }
    
}

public class UINpcCommonStoreScreen : ScreenBase
{
    private UINpcCommonStoreCtrl m_Ctrl;

    private UINpcCommonStoreScreenParam m_Param;

    private UINpcCommonStoreRightScreen rightScreen;
    public UINpcCommonStoreScreen(ScreenParameter parameter) : base("UINpcCommonStore", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINpcCommonStoreCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        // Images are filled by position, so the order of these nineteen slots (0 to 18) must match
        // the order in the control's array. Some sprites come from the public and bourse bundles.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "img_bg20");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "img_touming");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "btn_96");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "btn_96_3");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "img_shuru_kuang-2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "img_bg15");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "img_lineshitou20");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "img_shuru_kuang-2");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"), "img_shuru_kuang-2");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "stone");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UINpcCommonStoreScreenParam;
        // The NPC config is fetched before InitScreen reads its npcArgs count. It is not
        // null-checked, so the id must exist in the config.
        npcDef = Common.m_Configs.GetNpcByID(m_Param.npcId);
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Only the store's own bundle is recycled; the public and bourse bundles used for skinning
        // are left alone.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpccommonstore"));
    }

    private Data.NpcDefine npcDef;
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINpcCommonItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // One row per goods entry. For example, five npcArgs give five rows.
        m_Ctrl.reuseLayout.cellCount = npcDef.npcArgs.Count;
        m_Ctrl.reuseLayout.onSelectCell += OnSelectItem;
        // Selects row 0 through the layout, which reaches the row's OnClick via OnSelectItem
        // below.
        m_Ctrl.StartCoroutine(m_Ctrl.reuseLayout.SelectCell(0));
        // The panel gets its own param object holding the same NPC id.
        rightScreen = CreateSubScreen<UINpcCommonStoreRightScreen>(m_Ctrl.rightCtrl, new UINpcCommonStoreScreenParam(m_Param.npcId));
    }

    /// <summary>
    /// Routes selections made by the layout through the row's OnClick, so they broadcast and
    /// highlight exactly like a tap.
    /// </summary>
    void OnSelectItem(SubScreenBase screenBase)
    {
        (screenBase as UINpcCommonItemScreen).OnClick();
    }
    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UINpcCommonItemScreen itemScreen = screenBase as UINpcCommonItemScreen;
        // The index stays inside npcArgs because cellCount was set to its Count.
        itemScreen.UpdateScreen(npcDef.npcArgs[index]);
    }
}
