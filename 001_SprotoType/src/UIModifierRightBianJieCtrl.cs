/*
 * Holds the three tab toggles and the two child controls that UIModifierRightBianJieScreen shows
 * or hides for each tab.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieCtrl : UISubCtrlBase
{
    public NewTab tog1;
    public NewTab tog2;
    public NewTab tog3;

    public UIModifierRightBianJieShuoHuaCtrl jieShuoHuaCtrl;
    public UIModifierRightBianJieTeSeCtrl teSeCtrl;
}
