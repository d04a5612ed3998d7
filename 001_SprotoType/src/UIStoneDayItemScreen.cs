/*
 * Shows one daily-recharge tier: its threshold, how much more must be recharged, and its reward
 * cells. `Updata` computes whether the threshold is reached and then clones the hidden item
 * template once per configured reward. Each clone receives the tier ID, the reached flag, the
 * claimed list and the role.
 */
using Data;
using System;
using System.Collections.Generic;
using UnityEngine;
using SprotoType;
using TMPro;
using UnityEngine.UI;

public class UIStoneDayItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtNum;
    public TextMeshProUGUI txtNeed;
    public UIStoneDayItemItemCtrl item;
    public Transform reuseLayout;
}

public class UIStoneDayItemScreen : SubScreenBase
{
    UIStoneDayItemCtrl m_Ctrl;
    private List<ReChargeEReward> _chargeReward;

    /// <summary>
    /// The default is the singleton role; `Updata` replaces it with the role passed in.
    /// </summary>
    private Role role = Singleton<Role>.Instance;
    private long rechargeMoneryEvery;
    private List<long> rechargeEveryDayGetList;
    /// <summary>
    /// `_id` and `_b` hold the tier ID and reached flag from the latest `Updata`; `onUpdateCell`
    /// hands them to every cell.
    /// </summary>
    private long _id;
    private bool _b;

    public UIStoneDayItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIStoneDayItemCtrl;
        // The template ctrl stays hidden; only the clones made in `onUpdateCell` are activated.
        m_Ctrl.item.SetActiveEx(false);
        InitScreen();
    }

    private void InitScreen()
    {
    }

    public void Updata(ReChargeEveryDayDefine define,long _rechargeMoneryEvery,List<long> _rechargeEveryDayGetList,Role _role)
    {
        role = _role;
        _id = define.ID;
        rechargeMoneryEvery = _rechargeMoneryEvery;
        rechargeEveryDayGetList = _rechargeEveryDayGetList;

        // The tier's ID doubles as its recharge threshold, both as the shown number and in the
        // remaining-amount subtraction.
        m_Ctrl.txtNum.text = define.ID.ToString();
        // Remaining amount = threshold − amount recharged today. Threshold 300 with 120 recharged
        // gives 180, not reached. With 500 recharged it gives −200, which is clamped to 0 and
        // marks the tier reached.
        long need = define.ID - _rechargeMoneryEvery;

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

    private void onUpdateCell()
    {
        // Old clones are deleted before new ones are made, so repeated updates of a reused row do
        // not duplicate rewards.
        m_Ctrl.reuseLayout.DelChildren();
        foreach (var item in _chargeReward)
        {
            var go = UnityEngine.Object.Instantiate(m_Ctrl.item, m_Ctrl.reuseLayout);
            var cmp = new UIStoneDayItemItemScreen(go, null);
            cmp.Init();
            // Every cell of the tier gets the same tier ID and reached flag; only its reward
            // differs.
            cmp.Updata(item,_id,_b, rechargeEveryDayGetList, role);
            go.SetActiveEx(true);
        }
    }
}
