/*
 * Builds two nested screens, on kanFJCtrl and jiaDianCtrl, through the parent screen when
 * initialised. Each is created only if its field is still null, and neither is hidden here.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieTeSeScreen : SubScreenBase
{
    private UIModifierRightBianJieTeSeCtrl m_Ctrl;
    private UIModifierRightBianJieTeSeKanFJScreen seKanFJScreen;
    private UIModifierRightBianJieTeSeJiaDianScreen jiaDianScreen;

    public UIModifierRightBianJieTeSeScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIModifierRightBianJieTeSeCtrl;

        InitScreen();
    }

    private void InitScreen()
    {
        if (seKanFJScreen == null)
            seKanFJScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightBianJieTeSeKanFJScreen>(m_Ctrl.kanFJCtrl);
        if (jiaDianScreen == null)
            jiaDianScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightBianJieTeSeJiaDianScreen>(m_Ctrl.jiaDianCtrl);
    }
}
