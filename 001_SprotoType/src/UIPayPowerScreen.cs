/*
 * Shows two fixed recharge entries, trade IDs 8 and 9, as UIPayPowerItemScreen sub-screens created
 * on the parent screen. They are rebuilt when SetRole runs or when a routed role-info request
 * arrives for the same role id.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;

public class UIPayPowerCtrl : UISubCtrlBase
{
    public UIPayPowerItemCtrl item1;
    public UIPayPowerItemCtrl item2;
}

public class UIPayPowerScreen : SubScreenBase
{
    private UIPayPowerCtrl m_Ctrl;
    private Role role;
    public UIPayPowerScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPayPowerCtrl;
        // Registered on init and removed in OnDestroy; the handler compares against role, so
        // SetRole is expected to have run first.
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }

    private void RoleInfoResponse(MessageRouteArg arg)
    {
        if (arg.rid != role.roleAttr.rid)
            return;

        SetItem();
    }

    public void SetRole(Role _role)
    {
        role = _role;
        SetItem();
    }

    private void SetItem()
    {
        // Clears existing entries first so repeated refreshes do not stack duplicates on the
        // parent.
        ctrl.parentScreen.ClearSubScreens<UIPayPowerItemScreen>();

        Data.TradeReChargeDefine def = Common.m_Configs.GetTradeReChargeByID(8);
        ctrl.parentScreen.CreateSubScreen<UIPayPowerItemScreen>(m_Ctrl.item1).Updata(def, role);


        Data.TradeReChargeDefine def1 = Common.m_Configs.GetTradeReChargeByID(9);
        ctrl.parentScreen.CreateSubScreen<UIPayPowerItemScreen>(m_Ctrl.item2).Updata(def1, role);

    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);


    }
}
