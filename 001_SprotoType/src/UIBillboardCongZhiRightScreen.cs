/*
 * A side panel sub-screen that only binds its control, which holds a tips text; nothing is written
 * to it here.
 */
using TMPro;
using UnityEngine;

public class UIBillboardCongZhiRightCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTips;
}

public class UIBillboardCongZhiRightScreen : SubScreenBase
{
    UIBillboardCongZhiRightCtrl m_Ctrl;

    public UIBillboardCongZhiRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIBillboardCongZhiRightCtrl;
    }
}
