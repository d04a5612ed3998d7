/*
 * Switches between tabbed sub-screens. Each of the three toggles calls SetMode with its number
 * when it turns on. SetMode creates the matching child screen through the parent screen the first
 * time it is needed, then shows only that child's control. Mode 3 creates nothing and hides both
 * children.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieScreen : SubScreenBase
{
    private UIModifierRightBianJieCtrl m_Ctrl;

    private UIModifierRightBianJieShuoHuaScreen bianJieShuoHuaScreen;
    private UIModifierRightBianJieTeSeScreen teSeScreen;
    public UIModifierRightBianJieScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIModifierRightBianJieCtrl;

        InitEvent();
        InitScreen();
        // This is set after InitEvent so that, if tog1 was off, the change reaches its listener
        // and SetMode(1) builds and shows the first child.
        m_Ctrl.tog1.isOn = true;
    }

    private void InitEvent()
    {
        m_Ctrl.tog1.onValueChanged.AddListener(v => {
            if (v)
                SetMode(1);
        });
        m_Ctrl.tog2.onValueChanged.AddListener(v => {
            if (v)
                SetMode(2);
        });
        m_Ctrl.tog3.onValueChanged.AddListener(v => {
            if (v)
                SetMode(3);
        });
    }

    private void InitScreen()
    {
    }

    private void SetMode(int mode)
    {
        switch (mode)
        {
            case 1:
                if (bianJieShuoHuaScreen == null)
                    bianJieShuoHuaScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightBianJieShuoHuaScreen>(m_Ctrl.jieShuoHuaCtrl);
                break;
            case 2:
                if (teSeScreen == null)
                    teSeScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightBianJieTeSeScreen>(m_Ctrl.teSeCtrl);
                break;
        }
        // Visibility is applied for every mode, so mode 3 hides both children while screens
        // already created are kept for reuse.
        GameObjectEx.SetActiveEx(m_Ctrl.jieShuoHuaCtrl, mode == 1);
        GameObjectEx.SetActiveEx(m_Ctrl.teSeCtrl, mode == 2);
    }
}
