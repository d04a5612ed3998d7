/*
 * Wraps one nested screen. On init it casts its control and, only if not yet created, builds a
 * UIModifierRightBianJieShuoHuaShuoHuaScreen on huaCtrl through the parent screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieShuoHuaScreen : SubScreenBase
{
    private UIModifierRightBianJieShuoHuaCtrl m_Ctrl;

    private UIModifierRightBianJieShuoHuaShuoHuaScreen huaShuoHuaScreen;
    public UIModifierRightBianJieShuoHuaScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIModifierRightBianJieShuoHuaCtrl;

        InitScreen();
    }

    private void InitScreen()
    {
        if (huaShuoHuaScreen == null)
            huaShuoHuaScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightBianJieShuoHuaShuoHuaScreen>(m_Ctrl.huaCtrl);
    }
}
