/*
 * A tab page that lists every tier in the ReCharge configuration in a ReuseLayout, with one
 * UINewStonePayLeiJiItemScreen per visible row. Visible rows are redrawn by Rebuild when a
 * GetAddChargeReward response arrives, when a Role_RoleInfo message is routed, or when SetRole
 * supplies a role. The last two also refresh the total-recharged text from the role's
 * rechargeDenar. Handlers registered in InitEvent are removed in OnDestroy. btnGo asks the parent
 * window to select its first tab.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UINewStonePayLeiJiCtrl : UISubCtrlBase
{
    public Button btnGo;
    public TMPro.TextMeshProUGUI TopUpNum;
    public TMPro.TextMeshProUGUI txtTime;
    public ReuseLayout reuseLayout;
}

public class UINewStonePayLeiJiScreen : SubScreenBase
{
    private UINewStonePayLeiJiCtrl m_Ctrl;
    private List<ReChargeDefine> ReCharge;
    private Role role = Singleton<Role>.Instance;


    public UINewStonePayLeiJiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayLeiJiCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<ReCharge_GetAddChargeReward.response>(OnGetAddChargeReward);
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        // The cast assumes the parent is UINewStonePayScreen. SetMode(1) only sets the toggles,
        // and togZZ is the one turned on.
        m_Ctrl.btnGo.onClick.AddListener(() =>
        {
            (m_Ctrl.parentScreen as UINewStonePayScreen).SetMode(1);
        });
    }

    private void InitScreen()
    {
        ReCharge = Common.m_Configs.ReCharge;
        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(71247);
        // The layout wraps each cell in this screen type, which is why onUpdateCell can cast
        // subScreen to it.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewStonePayLeiJiItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += this.onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = ReCharge.Count;
    }

    /// <summary>
    /// Rows read the current role at draw time, so a later SetRole takes effect on the next
    /// Rebuild.
    /// </summary>
    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewStonePayLeiJiItemScreen).Updata(ReCharge[index],role);
    }

    private void OnGetAddChargeReward(ReCharge_GetAddChargeReward.response response)
    {
        // Only the rows in view are redrawn, each with its own ReCharge entry.
        m_Ctrl.reuseLayout.Rebuild();
    }

    private void RoleInfoResponse(MessageRouteArg arg)
    {
        m_Ctrl.TopUpNum.text = LanguageUtil.GetLanguageMsgByID(71245, role.roleAttr.rechargeDenar);
        m_Ctrl.reuseLayout.Rebuild();
    }

    public void SetRole(Role _role)
    {
        role = _role;
        m_Ctrl.TopUpNum.text = LanguageUtil.GetLanguageMsgByID(71245, role.roleAttr.rechargeDenar);
        m_Ctrl.reuseLayout.Rebuild();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Both registrations are undone so that a destroyed page receives no further responses or
        // routed messages.
        EventManager.UnRegSprotoEvent<ReCharge_GetAddChargeReward.response>(OnGetAddChargeReward);
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }

}
