/*
 * Inspector references for the right panel: category and goods sub-panels, the cell list, and
 * btnFanhui.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBourseRightCtrl : UISubCtrlBase
{
    public UIBourseCategoryCtrl bourseCategoryCtrl;
    public UIBourseGoodsCtrl bourseGoodsCtrl;
    public ReuseLayout reuseLayout;
    public Button btnFanhui;
}
