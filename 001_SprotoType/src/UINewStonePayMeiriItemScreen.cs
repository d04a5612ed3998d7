/*
 * Draws one row of the daily-recharge list: a text with the tier amount and the amount still
 * missing, plus one reward cell per reward entry. Unlike the cumulative row, the threshold is the
 * tier's own ID, compared with the day's recharged amount passed in by the page. The day's
 * collected list from the same source is also passed down. onUpdateCell clears old cells and
 * clones the hidden template once per reward, handing each the tier id, the reached flag, that
 * list and the role.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class UINewStonePayMeiriItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtNum;
    public UINewStonePayMeiriItemItemCtrl item;
    public Transform reuseLayout;
}

public class UINewStonePayMeiriItemScreen : SubScreenBase
{
    private UINewStonePayMeiriItemCtrl m_Ctrl;
    private List<ReChargeEReward> _chargeReward;
    private long rechargeMoneryEvery;
    private List<long> rechargeEveryDayGetList;
    private long _id;
    private bool _b;
    private Role role = Singleton<Role>.Instance;
    public UINewStonePayMeiriItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayMeiriItemCtrl;
        // Only the clones are shown; the template itself stays inactive.
        m_Ctrl.item.SetActiveEx(false);
    }


    public void Updata(ReChargeEveryDayDefine define, long _rechargeMoneryEvery, List<long> _rechargeEveryDayGetList,Role _role)
    {
        role = _role;
        _id = define.ID;
        rechargeMoneryEvery = _rechargeMoneryEvery;
        rechargeEveryDayGetList = _rechargeEveryDayGetList;
        // For example, an ID of 100 with 30 recharged today gives nn 70 and _b false. With 150
        // recharged, nn is clamped to 0 and _b is true.
        long nn = define.ID - _rechargeMoneryEvery;
        _b = false;
        if (nn <= 0)
        {
            _b = true;
            nn = 0;
        }
        m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(40000000095, define.ID.ToString(), nn);
        _chargeReward = define.items;
        onUpdateCell();
    }

    private void onUpdateCell()
    {
        // Rows are reused, so the previous tier's cells are deleted before cloning.
        m_Ctrl.reuseLayout.DelChildren();
        foreach (var item in _chargeReward)
        {
            UINewStonePayMeiriItemItemCtrl obj = GameObject.Instantiate(m_Ctrl.item, m_Ctrl.reuseLayout);
            UINewStonePayMeiriItemItemScreen rti = new UINewStonePayMeiriItemItemScreen(obj,null);
            rti.Init();
            // The collected list is the one received with this row, not a value read from the
            // role.
            rti.Updata(item, _id, _b, rechargeEveryDayGetList,role);
            obj.SetActiveEx(true);
        }
    }
}
