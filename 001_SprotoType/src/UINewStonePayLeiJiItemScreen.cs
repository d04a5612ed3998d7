/*
 * Draws one row of the cumulative-recharge list: a text with the tier's required amount and how
 * much is still missing, plus one reward cell per entry in the tier. Updata compares
 * needRechargeDenar with the role's rechargeDenar to decide whether the tier is reached.
 * onUpdateCell then clears the old cells and clones the hidden template once per reward. Each
 * clone is passed the tier id, the reached flag and the role.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class UINewStonePayLeiJiItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtNum;
    public UINewStonePayLeiJiItemItemCtrl item;
    public Transform reuseLayout;
}

public class UINewStonePayLeiJiItemScreen : SubScreenBase
{
    private UINewStonePayLeiJiItemCtrl m_Ctrl;
    private List<ReChargeReward> _chargeReward;
    private long _id;
    private bool _b;
    private Role role = Singleton<Role>.Instance;
    public UINewStonePayLeiJiItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayLeiJiItemCtrl;
        // The template stays hidden. Only the clones made in onUpdateCell are switched on.
        m_Ctrl.item.SetActiveEx(false);
    }


    public void Updata(ReChargeDefine define,Role _role)
    {
        role = _role;
        _id = define.ID;
        // For example, a need of 500 against 320 recharged gives nn 180 and _b false. Against 600
        // recharged, nn is -100, which is clamped to 0 below, and _b is true.
        long nn = define.needRechargeDenar - role.roleAttr.rechargeDenar;
        _b = false;
        if (nn <= 0)
        { 
            _b = true;
            nn = 0;
        }
        m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(40000000095, define.needRechargeDenar.ToString(), nn);
        _chargeReward = define.items;
        onUpdateCell();
    }

    private void onUpdateCell()
    {
        // Rows are reused by the list, so the previous tier's cells are removed before new ones
        // are cloned.
        m_Ctrl.reuseLayout.DelChildren();
        foreach (var item in _chargeReward)
        {
            UINewStonePayLeiJiItemItemCtrl obj = GameObject.Instantiate(m_Ctrl.item, m_Ctrl.reuseLayout);
            UINewStonePayLeiJiItemItemScreen rti = new UINewStonePayLeiJiItemItemScreen(obj,null);
            rti.Init();
            rti.Updata(item, _id, _b,role);
            obj.SetActiveEx(true);
        }
    }
}
