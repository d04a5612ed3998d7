/*
 * A battle-log window. It reskins 11 images, makes btnClose close the window, and sets up a
 * reusable list whose cells are UISheLongMenLogItemScreen instances. m_Ctrl comes from
 * OnLoadSuccessed, and OnInit then uses it to register the close button and configure the list.
 * The cell count is set to 0, so no rows are created here, and any refresh goes through OnUpdate
 * to each row's OnUpdata.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISheLongMenLogCtrl : UICtrlBase
{
    public Button btnClose;

    public ToggleBase tog1;
    public ToggleBase tog2;

    public ReuseLayout reuseLayout;

    public UIImgHuanPi huanPi;
}

public class UISheLongMenLogScreen : ScreenBase
{
    private UISheLongMenLogCtrl m_Ctrl;
    public UISheLongMenLogScreen(ScreenParameter parameter): base("UISheLongMenLog", parameter)
    {
    }

    /// <summary>
    /// Runs before OnInit, which relies on the m_Ctrl assigned here.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISheLongMenLogCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Fills the 11 huanPi slots by index; the order must match the prefab's image list.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_zuzhan_diban");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_zuzhan__tuqi");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "renwutu3");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "renwutu");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "renwutu3");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_zuzhan_changtiao");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
    }

    protected override void OnInit()
    {
        base.OnInit();
        OnEvent();
        OnScreen();
    }

    void OnEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
    }

    void OnScreen()
    {
        // Tells the reusable layout which sub-screen type to create for each cell.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISheLongMenLogItemScreen);
        // Called by the layout for each cell it refreshes.
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        // Zero cells, so the list starts empty.
        m_Ctrl.reuseLayout.cellCount = 0;
    }
    /// <summary>
    /// Casts the cell to the log row type and hands the refresh to it; the index is not used.
    /// </summary>
    void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UISheLongMenLogItemScreen).OnUpdata();
    }
}
