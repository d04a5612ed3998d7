/*
 * Scene references for a window: close and tips buttons, a grid, and huanPi.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinSacrificeManualCtrl : UICtrlBase
{
    public Button btnClose;
    public Button tips;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
