/*
 * Daily-recharge panel that lists one row per configured `ReChargeEveryDay` tier in a
 * `ReuseLayout`. On init it sends a mode-1 query, and the reply supplies today's recharged amount
 * and the list of claimed tiers, which are stored before the layout is rebuilt. Reward cells send
 * the same message with mode 2, so their replies reach the same handler and refresh every row. A
 * routed `Role_RoleInfo` request also triggers a rebuild. `btnGo` switches the parent pay screen
 * to its Pay mode.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using SprotoType;
using Sproto;
using TMPro;
using UnityEngine.UI;

public class UIStoneDayCtrl : UISubCtrlBase
{
    public Button btnGo;
    public TextMeshProUGUI TopUpNum;
    public TextMeshProUGUI txtTime;
    public ReuseLayout reuseLayout;
}

public class UIStoneDayScreen : SubScreenBase
{
    UIStoneDayCtrl m_Ctrl;
    private Role role = Singleton<Role>.Instance;
    private List<ReChargeEveryDayDefine> ReCharge;
    /// <summary>
    /// Stays at 0 and an empty list until the first reply, so the rows first render with nothing
    /// recharged or claimed.
    /// </summary>
    private long rechargeMoneryEvery = 0;
    private List<long> rechargeEveryDayGetList = new List<long>();

    public UIStoneDayScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIStoneDayCtrl;
        InitEvent();
        InitScreen();
        // The first query uses the singleton role; `SetRole` later re-queries with the role it is
        // given.
        ClientSendProtocolMsg.SendRechargeEveryGetReward(1, 0, role.roleAttr.rid);
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<ReCharge_rechargeEveryGetReward.response>(OnGetRechargeEveryGetReward);
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        m_Ctrl.btnGo.onClick.AddListener(delegate ()
        {            
            (m_Ctrl.parentScreen as UIStonePayScreen).SetMode(UIStonePayShowMode.Pay);
        });
    }

    private void InitScreen()
    {
        ReCharge = Common.m_Configs.ReChargeEveryDay;

        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(71247);
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIStoneDayItemScreen);
        // The callback is added with `+=`, so another `InitScreen` call on the same layout would
        // run it twice per cell.
        m_Ctrl.reuseLayout.onUpdateCell += onUpdateCell;
        // The row count is fixed by the config table, not by the server reply.
        m_Ctrl.reuseLayout.cellCount = ReCharge.Count;
    }

    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIStoneDayItemScreen).Updata(ReCharge[index], rechargeMoneryEvery, rechargeEveryDayGetList,role);
    }

    private void OnGetRechargeEveryGetReward(ReCharge_rechargeEveryGetReward.response response)
    {
        rechargeMoneryEvery = response.rechargeMoneryEvery;
        rechargeEveryDayGetList = response.rechargeEveryDayGetList;

        // `Rebuild` re-runs `onUpdateCell`, which hands the fresh amount and claimed list to each
        // row.
        m_Ctrl.reuseLayout.Rebuild();
        m_Ctrl.TopUpNum.text = LanguageUtil.GetLanguageMsgByID(71245, rechargeMoneryEvery);
    }

    private void RoleInfoResponse(MessageRouteArg arg)
    {
        m_Ctrl.reuseLayout.Rebuild();
    }

    /// <summary>
    /// Replaces the role used for later rows and claims, and re-queries that role's daily recharge
    /// data.
    /// </summary>
    public void SetRole(Role _role)
    {
        role = _role;
        ClientSendProtocolMsg.SendRechargeEveryGetReward(1, 0, role.roleAttr.rid);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<ReCharge_rechargeEveryGetReward.response>(OnGetRechargeEveryGetReward);
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }
}
