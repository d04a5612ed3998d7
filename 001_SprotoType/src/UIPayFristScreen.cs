/*
 * Shows the first-recharge reward list plus one of three buttons chosen from the role's state.
 * Role-info events for the same role id refresh that choice. The reward cells come from a config
 * list fed to a reusable layout, and the pay button hands control back to the parent
 * UIStonePayScreen by switching it to pay mode.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

using UnityEngine.UI;

public class UIPayFristCtrl : UISubCtrlBase
{
    public TextMeshProUGUI Tmp;
    public ReuseLayout reuseLayout;
    public Button btnPay;
    public Button btnPay1;
    public Button btnPay2;

}

public class UIPayFristScreen : SubScreenBase
{
    private UIPayFristCtrl m_Ctrl;
    /// <summary>
    /// Read once from config when the screen object is created; the layout cell count and every
    /// cell index refer to this list.
    /// </summary>
    private List<Data.familyBattleReward> firstRechargeItem = Common.m_Configs.GetConfig().firstRechargeItem;
    /// <summary>
    /// Defaults to the singleton role; SetRole replaces it and recomputes the buttons.
    /// </summary>
    private Role role = Singleton<Role>.Instance;

    public UIPayFristScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPayFristCtrl;
        InitScreen();
        m_Ctrl.btnPay.onClick.AddListener(() =>
          {
              (m_Ctrl.parentScreen as UIStonePayScreen).SetMode(UIStonePayShowMode.Pay);
          });

        m_Ctrl.btnPay1.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendGetFirstReChargeReward(role.roleAttr.rid);
        });
        SetBtn();
        EventManager.OnRoleInfo.AddEventListener(OnRoleInfo);
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UICommonItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateCell;
        m_Ctrl.reuseLayout.cellCount = firstRechargeItem.Count;
    }
    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UICommonItemScreen).UpdateItemByReward(firstRechargeItem[index]);
    }




    /// <summary>
    /// Ignores events for other role ids.
    /// </summary>
    private void OnRoleInfo(long rid)
    {

        if (rid != role.roleAttr.rid)
            return;

        SetBtn();
    }

    /// <summary>
    /// Exactly one of the three buttons ends up active. btnPay2 shows when the reward flag is
    /// already set; otherwise btnPay1 shows if any of monthCardTime, rechargeDenar or jiCardTime is
    /// above zero, else btnPay. Example: flag false and rechargeDenar 60 shows only btnPay1.
    /// </summary>
    private void SetBtn()
    {
        if (!role.roleAttr.firstReChargeReward)
        {
            bool bMonth = false;
            if (role.roleAttr.monthCardTime > 0 || role.roleAttr.rechargeDenar > 0 || role.roleAttr.jiCardTime > 0)
            {
                bMonth = true;
            }

            if (bMonth)
            {
                m_Ctrl.btnPay.SetActiveEx(false);
                m_Ctrl.btnPay1.SetActiveEx(true);
                m_Ctrl.btnPay2.SetActiveEx(false);
            }
            else
            {
                m_Ctrl.btnPay.SetActiveEx(true);
                m_Ctrl.btnPay1.SetActiveEx(false);
                m_Ctrl.btnPay2.SetActiveEx(false);
            }
        }
        else
        {
            m_Ctrl.btnPay.SetActiveEx(false);
            m_Ctrl.btnPay1.SetActiveEx(false);
            m_Ctrl.btnPay2.SetActiveEx(true);

        }
    }

    public void SetRole(Role _role)
    {
        role = _role;
        SetBtn();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnRoleInfo.RemoveListener(OnRoleInfo);
    }
}
