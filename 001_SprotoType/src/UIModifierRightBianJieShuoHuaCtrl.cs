/*
 * Holds the single child control on which UIModifierRightBianJieShuoHuaScreen builds its nested
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieShuoHuaCtrl : UISubCtrlBase
{
    public UIModifierRightBianJieShuoHuaShuoHuaCtrl huaCtrl;
}
