/*
 * Scene references for the buy page: tab grid, right-hand panel and five currency toggles.
 */
using UnityEngine;

public class UIBourseBuyCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;

    public UIBourseRightCtrl bourseRightCtrl;

    public ToggleBase toggle1;
    public ToggleBase toggle2;
    public ToggleBase toggle3;
    public ToggleBase toggle4;
    public ToggleBase toggle5;
}
