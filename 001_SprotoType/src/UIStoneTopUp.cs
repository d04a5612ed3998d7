/*
 * Shows a list of recharge tiers, one UIStoneTopUpItemScreen row per ReCharge config entry,
 * together with the role's total recharge. OnInit casts ctrl and registers the handlers before
 * InitScreen sets the cell type and count. The rows are redrawn when a reward response arrives,
 * when role info is routed, or when SetRole is called. btnGo switches the parent screen to Pay
 * mode. OnDestroy unregisters both handlers.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class UIStoneTopUpCtrl : UISubCtrlBase
{
    public Button   btnGo;
    public TextMeshProUGUI   TopUpNum;
    public TextMeshProUGUI   txtTime;
    public ReuseLayout reuseLayout;
}

public class UIStoneTopUpScreen : SubScreenBase
{

    UIStoneTopUpCtrl m_Ctrl;

    private List<ReChargeDefine> ReCharge;
    /// <summary>
    /// Starts as the singleton Role until SetRole replaces it, and every row redraw passes this
    /// value down to the cells.
    /// </summary>
    private Role role = Singleton<Role>.Instance;

    public UIStoneTopUpScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIStoneTopUpCtrl;

        InitEvent();
        InitScreen();
    }

    void InitEvent()
    {
        EventManager.RegSprotoEvent<ReCharge_GetAddChargeReward.response>(OnGetAddChargeReward);
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);

        // The parent screen is cast to UIStonePayScreen, so this button only works under that
        // screen.
        m_Ctrl.btnGo.onClick.AddListener(()=>
        {
            (m_Ctrl.parentScreen as UIStonePayScreen).SetMode(UIStonePayShowMode.Pay);
        });
    }

    void InitScreen()
    {
        ReCharge = Common.m_Configs.ReCharge;

        // InitScreen does not set TopUpNum, so it keeps its prefab text until SetRole or
        // RoleInfoResponse runs.
        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(71247);
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIStoneTopUpItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += onUpdateCell;
        // Row i is drawn from ReCharge[i], so the row count must match the config list length.
        m_Ctrl.reuseLayout.cellCount =  ReCharge.Count;
    }

    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        var itemScreen = subScreen as UIStoneTopUpItemScreen;
        // The row receives the current role field, so a role given to SetRole reaches every row on
        // the next redraw.
        itemScreen.Updata(ReCharge[index], role);
    }

    void OnGetAddChargeReward(ReCharge_GetAddChargeReward.response response)
    {
        // Only the rows in view are redrawn, each with its own ReCharge entry.
        m_Ctrl.reuseLayout.Rebuild();
    }

    private void RoleInfoResponse(MessageRouteArg arg)
    {
        // Reads the role field, not the routed argument, so after SetRole it shows that role's
        // total.
        m_Ctrl.TopUpNum.text = LanguageUtil.GetLanguageMsgByID(71245, role.roleAttr.rechargeDenar);

        m_Ctrl.reuseLayout.Rebuild();
    }

    public void SetRole(Role _role)
    {
        role = _role;
        m_Ctrl.TopUpNum.text = LanguageUtil.GetLanguageMsgByID(71245, role.roleAttr.rechargeDenar);
        // Unlike the other handlers, this passes explicit flags to Rebuild.
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
    }

    protected override void OnDestroy()
    {
        
        base.OnDestroy();

        EventManager.UnRegSprotoEvent<ReCharge_GetAddChargeReward.response>(OnGetAddChargeReward);
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }
}
