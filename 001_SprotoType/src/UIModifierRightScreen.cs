/*
 * Switches a right-hand panel between modes with four toggles. SetMode creates the Atc sub-screen
 * for mode 2, or the BianJie sub-screen for mode 4, the first time it is chosen, then shows only
 * the matching panel. Modes 1 and 3 hide both. tog2 is switched on at init, which selects mode 2.
 */
using UnityEngine.Events;

public class UIModifierRightCtrl : UISubCtrlBase
{
    public ToggleBase tog1;
    public ToggleBase tog2;
    public ToggleBase tog3;
    public ToggleBase tog4;
    public UIModifierRightAtcCtrl rightAtcCtrl;
    public UIModifierRightBianJieCtrl rightBianJieCtrl;
}
public class UIModifierRightScreen : SubScreenBase
{
    private UIModifierRightCtrl m_Ctrl;
    private UIModifierRightAtcScreen rightAtcScreen;
    private UIModifierRightBianJieScreen rightBianJieScreen;
    public UIModifierRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightCtrl;
        InitScreen();
        InitEvent();
        // Turned on only after InitEvent has added the listeners, so a resulting onValueChanged
        // can reach SetMode(2).
        m_Ctrl.tog2.NewIsOn = true;
    }

    private void InitScreen()
    {
    }
    private void InitEvent()
    {
        m_Ctrl.tog1.onValueChanged.AddListener(v =>
        {
            // Only the switch to true calls SetMode. The toggle being turned off does nothing
            // here.
            if (v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.tog2.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetMode(2);
            }
        });
        m_Ctrl.tog3.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetMode(3);
            }
        });
        m_Ctrl.tog4.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetMode(4);
            }
        });
    }

    private void SetMode(int mode)
    {
        switch (mode)
        {
            case 2:
                // Sub-screens are created lazily through the parent screen and then reused. Later
                // visits to the mode only change which panel is active.
                if (rightAtcScreen == null)
                {
                    rightAtcScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcScreen>(m_Ctrl.rightAtcCtrl);
                }
                break;
            case 4:
                if (rightBianJieScreen == null)
                {
                    rightBianJieScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightBianJieScreen>(m_Ctrl.rightBianJieCtrl);
                }
                break;
        }
        // These lines run for every mode, so choosing mode 1 or 3 hides both panels.
        m_Ctrl.rightAtcCtrl.SetActiveEx(mode == 2);
        m_Ctrl.rightBianJieCtrl.SetActiveEx(mode == 4);
    }
}
