/*
 * Pairs an empty panel controller with a sub-screen that casts its controller to that type and
 * adds nothing to base initialization.
 */
using Framework;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BottomModulePanelCtrl : UISubCtrlBase {
}

public class BottomModulePanelScreen : SubScreenBase {
    private BottomModulePanelCtrl m_Ctrl;

    public BottomModulePanelScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) {
        m_Ctrl = ctrl as BottomModulePanelCtrl;
    }

    protected override void OnInit() {
        base.OnInit();
    }
}
