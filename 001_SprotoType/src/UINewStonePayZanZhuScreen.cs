/*
 * Runs the ZanZhu page. At init it splits the NewReChargeNomal configs into the top-up list
 * (rechargeType 0) and the yueKa entry (rechargeType 2), then shows nothing until SetRole is
 * called. SetRole draws the reward rows through SetShouChong and sizes the reusable list, whose
 * cells OnUpdateCell fills. Role-info events redraw only the reward rows. PayPal responses open
 * the returned link and close the loading screen. Both event listeners added in InitEvent are
 * removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UINewStonePayZanZhuScreen : SubScreenBase
{
    UINewStonePayZanZhuCtrl m_Ctrl;


    /// <summary>
    /// Holds only rechargeType 0 entries, in config order; index i here is cell i of the reusable
    /// list.
    /// </summary>
    List<Data.NewReChargeNomalDefine> NewReChargeNomal = new List<Data.NewReChargeNomalDefine>();


    /// <summary>
    /// The last rechargeType 2 entry found in the configs; it is null when none exists, and btnYue
    /// then does nothing.
    /// </summary>
    private Data.NewReChargeNomalDefine yueKa;
    public UINewStonePayZanZhuScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    private Role role;
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayZanZhuCtrl;

        // The template stays hidden; only its clones under transSC and transZC are shown.
        GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, false);
        InitEvent();
        InitScreen();
    }


    private void InitEvent()
    {
        EventManager.OnRoleInfo.AddEventListener(OnRoleInfo);
        EventManager.RegSprotoEvent<SprotoType.ReCharge_SetPayPalPay.response>(OnSetPaypal);

        m_Ctrl.btnYue.onClick.AddListener(() =>
        {
            if (yueKa!=null)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIPayChooseScreen>(new UIPayChooseScreenParameter(yueKa), true);
            }
        });
    }

    private void InitScreen()
    {
        foreach (var data in Common.m_Configs.NewReChargeNomal)
        {
            if (data.rechargeType ==0)
            {
                NewReChargeNomal.Add(data);
            }
            else if(data.rechargeType ==2)
            {
                yueKa = data;
                m_Ctrl.txtYuePice.text = yueKa.hbType+ yueKa.price;
            }
        }

        m_Ctrl.reuse.cellScreenBase = typeof(UINewStonePayZanZhuItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdateCell;
        // The list has no cells until SetRole supplies a role and the real count.
        m_Ctrl.reuse.cellCount = 0;
    }
    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        UINewStonePayZanZhuItemScreen xx = subScreen as UINewStonePayZanZhuItemScreen;
        // Cells drawn before a role is set are left as they are.
        if(role!=null)
            xx.Updata(NewReChargeNomal[index],role,this);
    }

    /// <summary>
    /// Rebuilds one of two reward sections from role data. Before the first-charge reward is taken,
    /// every firstRechargeItem row is shown, and the rows are claimable once any payment is on
    /// record. Afterwards it shows the items of the next accumulated tier still above
    /// rechargeDenar.
    /// </summary>
    private void SetShouChong()
    {
        if (!role.roleAttr.firstReChargeReward)
        {
            GameObjectEx.DelChildren(m_Ctrl.transSC);

            bool hasPaid = false;

            // A positive monthCardTime, jiCardTime or rechargeDenar counts as having paid.
            if (role.roleAttr.monthCardTime>0||role.roleAttr.rechargeDenar>0||role.roleAttr.jiCardTime>0)
            {
                hasPaid = true;
            }

            if (hasPaid)
            {
                var list = Common.m_Configs.GetConfig().firstRechargeItem;
                if (list != null && list.Count > 0)
                {

                    foreach (var data in list)
                    {
                        UINewStonePayZanZhuLiBaoCtrl item = GameObject.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.transSC);
                        UINewStonePayZanZhuLiBaoScreen screen = new UINewStonePayZanZhuLiBaoScreen(item, null);
                        screen.Init();
                        screen.Updata(data.itemId, data.itemNum, true, role);
                        GameObjectEx.SetActiveEx(item, true);
                    }
                }
            }
            else
            {
                var list = Common.m_Configs.GetConfig().firstRechargeItem;
                if (list != null && list.Count > 0)
                {

                    foreach (var data in list)
                    {
                        UINewStonePayZanZhuLiBaoCtrl item = GameObject.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.transSC);
                        UINewStonePayZanZhuLiBaoScreen screen = new UINewStonePayZanZhuLiBaoScreen(item, null);
                        screen.Init();
                        screen.Updata(data.itemId, data.itemNum, false, role);
                        GameObjectEx.SetActiveEx(item, true);
                    }
                }
            }


            GameObjectEx.SetActiveEx(m_Ctrl.imgSc, true);
            GameObjectEx.SetActiveEx(m_Ctrl.imgAgn, false);
        }
        else
        {
            GameObjectEx.DelChildren(m_Ctrl.transZC);
            var list = Common.m_Configs.ReCharge;

            if (list!=null&&list.Count>0)
            {
                Data.ReChargeDefine data = null;

                foreach (var v in list)
                {
                    // Takes the first entry in list order whose threshold exceeds the amount so
                    // far. For example, a need of 500 with 120 recharged shows 380 remaining.
                    if (v.needRechargeDenar > role.roleAttr.rechargeDenar)
                    {
                        data = v;
                        m_Ctrl.txtZaiC.text = (v.needRechargeDenar - role.roleAttr.rechargeDenar).ToString();
                        break;
                    }
                }

                // When no tier is above the amount, no rows are added and txtZaiC keeps its
                // previous text.
                if (data!=null)
                {
                    foreach (var v in data.items)
                    {
                        UINewStonePayZanZhuLiBaoCtrl item = GameObject.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.transZC);
                        UINewStonePayZanZhuLiBaoScreen screen = new UINewStonePayZanZhuLiBaoScreen(item, null);
                        screen.Init();
                        screen.Updata(v.itemId, v.num, false, role);
                        GameObjectEx.SetActiveEx(item, true);
                    }
                }
                
            }

            GameObjectEx.SetActiveEx(m_Ctrl.imgSc, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgAgn, true);
        }
    }

    public void SetRole(Role _role)
    {
        role = _role;

        SetShouChong();

        // The cell count is set after the role, so OnUpdateCell can draw every row.
        m_Ctrl.reuse.cellCount = NewReChargeNomal.Count;
        m_Ctrl.reuse.Rebuild(true, false, false, false);
    }


    private void OnRoleInfo(long rid)
    {
        // Events for other roles are ignored. Only the reward section is redrawn, not the top-up
        // list.
        if (rid != role.roleAttr.rid)
        {
            return;
        }

        SetShouChong();
    }

    public static string oder_id;

    string oderResponse;
    private void OnSetPaypal(SprotoType.ReCharge_SetPayPalPay.response response)
    {
        // The link opens only on a successful response, but the loading screen closes either way.
        if (response != null && response.isOK)
        {
            SingletonTemplate<DataManager>.Instance.openNewPaypalUrl(response.url, response.id);
        }

        SingletonMono<GameUIManager>.Instance.CloseUI<UIPayLoadingScreen>();
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnRoleInfo.RemoveListener(OnRoleInfo);
        EventManager.UnRegSprotoEvent<SprotoType.ReCharge_SetPayPalPay.response>(OnSetPaypal);
    }
}
