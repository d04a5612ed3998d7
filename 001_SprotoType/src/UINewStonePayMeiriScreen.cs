/*
 * A tab page that lists every ReChargeEveryDay tier in a ReuseLayout. The day's recharged amount
 * and collected ids come from the rechargeEveryGetReward response; they are kept in fields and
 * handed to every row on redraw. SetRole and routed Role_RoleInfo messages send
 * SendRechargeEveryGetReward(1, 0, rid). The response handler stores the result, calls Rebuild and
 * updates the total text. Until the first response, the amount is 0 and the list is empty, so any
 * tier with a positive ID shows as not reached.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UINewStonePayMeiriCtrl : UISubCtrlBase
{
    public Button btnGo;
    public TMPro.TextMeshProUGUI TopUpNum;
    public TMPro.TextMeshProUGUI txtTime;
    public ReuseLayout reuseLayout;
}

public class UINewStonePayMeiriScreen : SubScreenBase
{
    private UINewStonePayMeiriCtrl m_Ctrl;

    private List<ReChargeEveryDayDefine> ReCharge;

    private long rechargeMoneryEvery;

    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Starts empty so that rows drawn before the first response get a list rather than null.
    /// </summary>
    private List<long> rechargeEveryDayGetList = new List<long>();


    public UINewStonePayMeiriScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayMeiriCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<ReCharge_rechargeEveryGetReward.response>(OnGetRechargeEveryGetReward);
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        // The parent is assumed to be UINewStonePayScreen. Mode 1 selects the togZZ tab.
        m_Ctrl.btnGo.onClick.AddListener(() =>
        {
            (m_Ctrl.parentScreen as UINewStonePayScreen).SetMode(1);
        });
    }


    private void InitScreen()
    {
        ReCharge = Common.m_Configs.ReChargeEveryDay;
        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(71247);
         
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINewStonePayMeiriItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += this.onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = ReCharge.Count;
    }

    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UINewStonePayMeiriItemScreen).Updata(ReCharge[index], rechargeMoneryEvery, rechargeEveryDayGetList, role);
    }

    private void OnGetRechargeEveryGetReward(ReCharge_rechargeEveryGetReward.response response)
    {
        Debug.Log(response.rechargeMoneryEvery);
        rechargeMoneryEvery = response.rechargeMoneryEvery;
        // The field is replaced, not filled. Rows hold the old list until the Rebuild below
        // redraws them with this one.
        rechargeEveryDayGetList = response.rechargeEveryDayGetList;
        m_Ctrl.reuseLayout.Rebuild();
        m_Ctrl.TopUpNum.text = LanguageUtil.GetLanguageMsgByID(71245, rechargeMoneryEvery);
    }

    private void RoleInfoResponse(MessageRouteArg arg)
    {
        // This Rebuild still uses the stored values. The rows are drawn again once the response to
        // this request arrives.
        ClientSendProtocolMsg.SendRechargeEveryGetReward(1, 0, role.roleAttr.rid);
        m_Ctrl.reuseLayout.Rebuild();
    }

    public void SetRole(Role _role)
    {
        role = _role;

        // There is no Rebuild here; the response handler redraws the rows and sets the text.
        ClientSendProtocolMsg.SendRechargeEveryGetReward(1, 0, role.roleAttr.rid);
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Both registrations are undone so that a destroyed page gets no further callbacks.
        EventManager.UnRegSprotoEvent<ReCharge_rechargeEveryGetReward.response>(OnGetRechargeEveryGetReward);
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }
}
