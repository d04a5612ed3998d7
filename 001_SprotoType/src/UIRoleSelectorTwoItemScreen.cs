/*
 * One row of the role selector, wrapping a shared thumbnail control. Every update builds a new
 * thumbnail screen over that control. It runs Init before UpdateScreen, then fills the thumbnail
 * with the role and the anchor position.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.Networking;

public class UIRoleSelectorTwoItemCtrl : UISubCtrlBase
{
    public UICommonThumbCtrl thumbCtrl;
}
public class UIRoleSelectorTwoItemScreen : SubScreenBase
{
    private UIRoleSelectorTwoItemCtrl m_Ctrl;
    public UIRoleSelectorTwoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleSelectorTwoItemCtrl;
    }
    public void Updata(RoleDetailInfo roleDetailInfo, Vector3 pos)
    {
        UICommonThumbScreen ctrl = new UICommonThumbScreen(m_Ctrl.thumbCtrl, null);
        ctrl.Init();
        ctrl.UpdateScreen(roleDetailInfo, pos);
    }
}
