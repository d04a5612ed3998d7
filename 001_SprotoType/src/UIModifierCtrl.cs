/*
 * Scene references for the modifier panel: a close button, left and right sub-panel controllers,
 * and skin images.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierCtrl : UICtrlBase
{
    public Button btnClose;

    #region 左侧
    public UIModifierLeftCtrl leftCtrl;
    #endregion

    #region 右侧   
    public UIModifierRightCtrl rightCtrl;
    #endregion

    public UIImgHuanPi huanPi;
}
