/*
 * Two grids and a dropdown; the pet screen fills bagLayout and reuseLayout separately.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightRightPetCtrl : UISubCtrlBase
{
    public ReuseLayout bagLayout;
    public ReuseLayout reuseLayout;
    public CommonDropDown dropDown;
}
