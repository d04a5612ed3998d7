/*
 * Shows the emote panel as a reusable layout of 32 cells, each backed by a UIBigFaceItemScreen.
 * The layout calls OnUpdateItem to bind a cell to its emote, and the panel's skin bundle is
 * recycled on close.
 */
using UnityEngine;
using DG.Tweening;

public class UIBigFaceScreen : ScreenBase
{
    private UIBigFaceCtrl m_Ctrl;
    /// <summary>
    /// Number of cells handed to the layout; cells 0 to 31 map to emotes 1 to 32.
    /// </summary>
    private int sliceCount = 32;

    public UIBigFaceScreen(ScreenParameter parameter)
            : base("UIBigFace", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIBigFaceCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibigface"), "img_xinkuang");
    }

    protected override void OnInit()
    {
        base.OnInit();
        Rect safeArea = Screen.safeArea;
        // Shifts the panel right by half of safeArea.x; with x = 88, local x grows by 44.
        this.m_Ctrl.trans.transform.localPosition = new Vector3(this.m_Ctrl.trans.transform.localPosition.x + (safeArea.x / 2f), this.m_Ctrl.trans.transform.localPosition.y, this.m_Ctrl.trans.transform.localPosition.z);
        // Cells are created as UIBigFaceItemScreen, the type OnUpdateItem casts to.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBigFaceItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = sliceCount;
    }

    /// <summary>
    /// Converts the layout's 0-based index to the 1-based emote number, so cell 0 shows chat_1.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIBigFaceItemScreen).OnUpdateScreen(index + 1);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the bundle from which OnHuanPi loaded its sprite.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibigface"));
    }
}
