/*
 * Draws one recharge tier row: its threshold, the amount still needed, and one reward cell per
 * reward, cloned from a hidden template. Updata must follow Init, since it uses m_Ctrl.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using TMPro;
using Data;

public class UIStoneTopUpItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtNum;
    public TextMeshProUGUI txtNeed;
    public UIStoneTopUpItemItemCtrl item;
    public Transform reuseLayout;
}

public class UIStoneTopUpItemScreen : SubScreenBase
{
    UIStoneTopUpItemCtrl m_Ctrl;

    List<ReChargeReward> _chargeReward;

    long _id;
    bool _b;

    private Role role = Singleton<Role>.Instance;

    public UIStoneTopUpItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIStoneTopUpItemCtrl;
        // The template stays hidden, so only the clones made in onUpdateCell are shown.
        m_Ctrl.item.SetActiveEx(false);

        InitScreen();
    }

    void InitScreen()
    {
    }

    public void Updata(ReChargeDefine define, Role _role)
    {
        role = _role;
        _id = define.ID;
        m_Ctrl.txtNum.text = define.needRechargeDenar.ToString();
        // With a threshold of 1000 and 300 recharged, need is 700. With 1200 recharged, need is
        // -200, which is clamped to 0 and sets _b.
        long need = define.needRechargeDenar - role.roleAttr.rechargeDenar;
        _b = false;
        if (need <= 0)
        {
            _b = true;
            need = 0;
        }
        m_Ctrl.txtNeed.text = LanguageUtil.GetLanguageMsgByID(71246, need);

        _chargeReward = define.items;

        onUpdateCell();
    }

    void onUpdateCell()
    {
        // Clearing old children first keeps repeated Updata calls from stacking reward cells.
        GameObjectEx.DelChildren(m_Ctrl.reuseLayout);

        foreach (var item in _chargeReward)
        {
            var t = GameObject.Instantiate<UIStoneTopUpItemItemCtrl>(m_Ctrl.item, m_Ctrl.reuseLayout);
            var screen = new UIStoneTopUpItemItemScreen(t, null);
            screen.Init();
            // Every reward in the row gets the same tier id, reached flag and role.
            screen.Updata(item, _id, _b, role);
            t.SetActiveEx(true);
        }
    }
}
