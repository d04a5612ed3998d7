/*
 * Potential point allocation panel for a role. Each of the four stat steppers feeds a handler that
 * moves points between the unspent pool and that stat's pending amount, holding the pool within
 * the role's own total. Each pending amount is broadcast on EventManager.OnJD so sibling panels
 * can preview it. OK sends the pending amounts to the server, and Cancel or a role refresh reloads
 * the steppers from the role. A server reply about saved point plans builds one sub-screen per
 * plan slot.
 */
using Data;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRoleNewBaseQLDCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtRemaining;
    [Space()]
    public ValueNewAddSub valueVitality;
    public ValueNewAddSub valueStrength;
    public ValueNewAddSub valueStamina;
    public ValueNewAddSub valueSpeed;
    public Button btnOk;
    public Button btnCancel;
    public Button btnResetAttr;
    public Button btnTJ;

    public Slider sliderExp;
    public TextMeshProUGUI txtExp;

    public Image imgQLD;
    public List<UIRoleShowAttrPlanCtrl> planCtrls;

}

public class UIRoleNewBaseQLDScreen : SubScreenBase
{
    private UIRoleNewBaseQLDCtrl m_Ctrl;
    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Unspent points in this session; starts at the role's potentialPoint and falls as stats are
    /// raised.
    /// </summary>
    int potentialPoint;
    /// <summary>
    /// Pending points per stat, not yet sent; these are the values OnJD carries.
    /// </summary>
    int tVitality;
    int tStrength;
    int tStamina;
    int tSpeed;
    private List<UIRoleShowAttrPlanScreen> uIRoleShowAttrPlans = new List<UIRoleShowAttrPlanScreen>();

    public UIRoleNewBaseQLDScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleNewBaseQLDCtrl;
        InitEvent();
        // The reply reaches OnGetRolePointSaveResponse, which InitEvent registered just before.
        ClientSendProtocolMsg.SendGetRolePointSave(role.roleAttr.rid);
    }
    private void InitEvent()
    {
        EventManager.OnRoleInfo.AddEventListener(OnItemInfo);
        EventManager.RegSprotoEvent<SprotoType.Role_GetRolePointSave.response>(OnGetRolePointSaveResponse);
        // u is the change from the last accepted value; it is negative when a point is taken back,
        // which returns that point to the pool. If the pool exceeds the change, the change is
        // accepted and the pool is capped at the role's total. Otherwise the stat gets only what
        // is left and the stepper is set back to it. Example: pool 3, pending 0, stepper to 2
        // leaves pool 1; stepper to 3 gives u 1, not below the pool, so pending becomes 3 and the
        // pool 0. The other three handlers follow the same rule.
        m_Ctrl.valueVitality.onValueChange.AddListener((v) =>
        {
            int u = v - tVitality;
            if (potentialPoint > u)
            {
                potentialPoint -= u;
                if (potentialPoint > role.roleAttr.potentialPoint)
                {
                    potentialPoint = (int)role.roleAttr.potentialPoint;
                }
                tVitality = v;
            }
            else
            {
                tVitality += potentialPoint;
                m_Ctrl.valueVitality.AddNum = tVitality;
                potentialPoint = 0;
            }
            // Stat codes 1 to 4 (vitality, strength, stamina, speed) match the switch in each
            // listener's OnJD.
            EventManager.OnJD.BroadcastMessage(tVitality, 1);
            UpdateButton();
        });
        m_Ctrl.valueStrength.onValueChange.AddListener((v) =>
        {
            int u = v - tStrength;
            if (potentialPoint > u)
            {
                potentialPoint -= u;
                if (potentialPoint > role.roleAttr.potentialPoint)
                {
                    potentialPoint = (int)role.roleAttr.potentialPoint;
                }
                tStrength = v;
            }
            else
            {
                tStrength += potentialPoint;
                m_Ctrl.valueStrength.AddNum = tStrength;
                potentialPoint = 0;
            }
            EventManager.OnJD.BroadcastMessage(tStrength, 2);
            UpdateButton();
        });
        m_Ctrl.valueStamina.onValueChange.AddListener((v) =>
        {
            int u = v - tStamina;
            if (potentialPoint > u)
            {
                potentialPoint -= u;
                if (potentialPoint > role.roleAttr.potentialPoint)
                {
                    potentialPoint = (int)role.roleAttr.potentialPoint;
                }
                tStamina = v;
            }
            else
            {
                tStamina += potentialPoint;
                m_Ctrl.valueStamina.AddNum = tStamina;
                potentialPoint = 0;
            }
            EventManager.OnJD.BroadcastMessage(tStamina, 3);
            UpdateButton();
        });
        m_Ctrl.valueSpeed.onValueChange.AddListener((v) =>
        {
            int u = v - tSpeed;
            if (potentialPoint > u)
            {
                potentialPoint -= u;
                if (potentialPoint > role.roleAttr.potentialPoint)
                {
                    potentialPoint = (int)role.roleAttr.potentialPoint;
                }
                tSpeed = v;
            }
            else
            {
                tSpeed += potentialPoint;
                m_Ctrl.valueSpeed.AddNum = tSpeed;
                potentialPoint = 0;
            }
            EventManager.OnJD.BroadcastMessage(tSpeed, 4);
            UpdateButton();
        });
        m_Ctrl.btnResetAttr.onClick.AddListener(OnClickBtnResetAttr);

        m_Ctrl.btnOk.onClick.AddListener(OnClickAttrOk);
        m_Ctrl.btnCancel.onClick.AddListener(OnClickAttrCancel);

        m_Ctrl.btnTJ.onClick.AddListener(OnTuiJian);
    }

    /// <summary>
    /// A pool equal to the role's total means nothing is pending. In that case OK and Cancel hide,
    /// reset shows, recommend shows if the role has points, and OnQianLiCZ carries the flag. The
    /// QLD image and all plus/minus buttons depend only on the role having points.
    /// </summary>
    private void UpdateButton()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.btnOk, !(potentialPoint == role.roleAttr.potentialPoint));
        GameObjectEx.SetActiveEx(m_Ctrl.btnCancel, !(potentialPoint == role.roleAttr.potentialPoint));
        GameObjectEx.SetActiveEx(m_Ctrl.btnResetAttr, (potentialPoint == role.roleAttr.potentialPoint));
        EventManager.OnQianLiCZ.BroadcastMessage(potentialPoint == role.roleAttr.potentialPoint);
        GameObjectEx.SetActiveEx(m_Ctrl.btnTJ, role.roleAttr.potentialPoint > 0 && role.roleAttr.potentialPoint == potentialPoint);
        GameObjectEx.SetActiveEx(m_Ctrl.imgQLD, role.roleAttr.potentialPoint > 0);
        GameObjectEx.SetActiveEx(m_Ctrl.valueVitality.btnAdd, role.roleAttr.potentialPoint > 0);
        GameObjectEx.SetActiveEx(m_Ctrl.valueVitality.btnSub, role.roleAttr.potentialPoint > 0);
        GameObjectEx.SetActiveEx(m_Ctrl.valueStrength.btnAdd, role.roleAttr.potentialPoint > 0);
        GameObjectEx.SetActiveEx(m_Ctrl.valueStrength.btnSub, role.roleAttr.potentialPoint > 0);
        GameObjectEx.SetActiveEx(m_Ctrl.valueStamina.btnAdd, role.roleAttr.potentialPoint > 0);
        GameObjectEx.SetActiveEx(m_Ctrl.valueStamina.btnSub, role.roleAttr.potentialPoint > 0);
        GameObjectEx.SetActiveEx(m_Ctrl.valueSpeed.btnAdd, role.roleAttr.potentialPoint > 0);
        GameObjectEx.SetActiveEx(m_Ctrl.valueSpeed.btnSub, role.roleAttr.potentialPoint > 0);
        m_Ctrl.txtRemaining.text = potentialPoint.ToString();
    }

    public void SetRole(Role _role)
    {
        role = _role;
        // Type -1 makes listening panels drop pending previews from the previous role before this
        // one is drawn.
        EventManager.OnJD.BroadcastMessage(0, -1);
        InitBase();
        ClientSendProtocolMsg.SendGetRolePointSave(role.roleAttr.rid);
    }
    private void OnItemInfo(long rid)
    {
        if(role.roleAttr.rid == rid)
        {
            InitBase();
        }
    }

    private void OnTuiJian()
    {
        // potentialPoint only falls through the stepper handlers in InitEvent, so the loop ends
        // once the AddNum increments reach them and drain the pool. Each pass adds a point to
        // vitality, strength and speed until pending plus base speed reaches 100, then to stamina
        // instead of speed. With base speed 98, two passes raise speed and later ones stamina.
        // When the pool runs out mid-pass, the handlers' cap branch pulls the extra increments
        // back.
        while (potentialPoint > 0)
        {
            if (tSpeed + role.roleAttr.speed < 100)
            {
                m_Ctrl.valueSpeed.AddNum++;
                m_Ctrl.valueVitality.AddNum++;
                m_Ctrl.valueStrength.AddNum++;
            }
            else
            {
                m_Ctrl.valueStamina.AddNum++;
                m_Ctrl.valueVitality.AddNum++;
                m_Ctrl.valueStrength.AddNum++;
            }
        }
    }

    private void InitBase()
    {
        // Resets the pool to the role's total and the steppers' pending values to zero, loads the
        // base values, and sets the lower bound to zero. The tVitality-style fields are not
        // assigned here.
        potentialPoint = (int)role.roleAttr.potentialPoint;
        m_Ctrl.valueVitality.AddNum = 0;
        m_Ctrl.valueStrength.AddNum = 0;
        m_Ctrl.valueStamina.AddNum = 0;
        m_Ctrl.valueSpeed.AddNum = 0;

        m_Ctrl.valueVitality.Num = (int)role.roleAttr.vitality;
        m_Ctrl.valueStrength.Num = (int)role.roleAttr.strength;
        m_Ctrl.valueStamina.Num = (int)role.roleAttr.stamina;
        m_Ctrl.valueSpeed.Num = (int)role.roleAttr.speed;

        m_Ctrl.valueVitality.minNum = 0;
        m_Ctrl.valueStrength.minNum = 0;
        m_Ctrl.valueStamina.minNum = 0;
        m_Ctrl.valueSpeed.minNum = 0;

        // A missing config row for the level, or a zero requirement, shows a full bar and "Max"
        // and avoids dividing by zero. Otherwise 250 of 1000 gives 0.25 and "250/1000".
        ExpDefine expDefine = Common.m_Configs.GetExpByID((int)role.roleAttr.level);
        if(expDefine==null||expDefine.exp==0)
        {
            m_Ctrl.sliderExp.value = 1;
            m_Ctrl.txtExp.text = "Max";
        }
        else
        {
            m_Ctrl.sliderExp.value = (float)role.roleAttr.exp / expDefine.exp;
            m_Ctrl.txtExp.text = string.Format("{0}/{1}", role.roleAttr.exp, expDefine.exp);
        }
        UpdateButton();
    }
    private void OnClickAttrOk()
    {
        // Arguments go in the order vitality, stamina, strength, speed, which differs from the
        // stepper field order. Local state stays until InitBase runs again, for example on
        // OnRoleInfo for this role.
        ClientSendProtocolMsg.SendRoleAddBasePoint(m_Ctrl.valueVitality.AddNum, m_Ctrl.valueStamina.AddNum, m_Ctrl.valueStrength.AddNum, m_Ctrl.valueSpeed.AddNum, role.roleAttr.rid);
    }
    private void OnClickAttrCancel()
    {
        InitBase();
    }
    
    private void OnClickBtnResetAttr()
    {
        // If a bag entry with the item id GetItem looks for exists, a confirm box uses it through
        // SendItemUse. Otherwise another box offers to open the store.
        var itemSet = SingletonTemplate<DataManager>.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG);
        long index = GetItem(itemSet);
        if (index != -1)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70881), (result) =>
            {
                if (result == EResult.OK)
                {
                    ClientSendProtocolMsg.SendItemUse(index, 1, 1009, role.roleAttr.rid);
                }
            }, EButtonType.B4, EButtonType.B1, LanguageUtil.GetLanguageMsgByID(70399), LanguageUtil.GetLanguageMsgByID(70400)), true);
        }
        else
        {
            string msg = string.Format(LanguageUtil.GetLanguageMsgByID(70320), StringUtil.TextStyleToString(LanguageUtil.GetLanguageMsgByID(70732), ETextColor.C16, ETextSize.S5, ETextOutLine.O4));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, (result) =>
            {
                if (result == EResult.OK)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIStoreScreen>();
                }
            }, EButtonType.B4, EButtonType.B1, LanguageUtil.GetLanguageMsgByID(70399), LanguageUtil.GetLanguageMsgByID(70400)), true);
        }
    }

    private void OnGetRolePointSaveResponse(SprotoType.Role_GetRolePointSave.response response)
    {
        InitRoleShowAttrPlanScreen(response.statusList);
    }
    private void InitRoleShowAttrPlanScreen(List<long> statusList)
    {
        // Each reply rebuilds the list; sub-screens are created through the parent screen, and
        // earlier ones are only dropped from this list.
        uIRoleShowAttrPlans.Clear();
        for (int i = 0; i < m_Ctrl.planCtrls.Count; i++)
        {
            UIRoleShowAttrPlanScreenParam param = null;
            // A null list locks every slot. Status 1 locks, 2 or 3 allow adding, 4 marks the slot
            // used, and any other value leaves param null. A non-null list needs at least as many
            // entries as planCtrls, or the indexing throws.
            if (statusList == null)
            {
                param = new UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode.Lock, null, i, role);
            }
            else if (statusList[i] == 1)
            {
                param = new UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode.Lock, null, i, role);
            }
            else if (statusList[i] == 2 || statusList[i] == 3)
            {
                param = new UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode.Add, null, i, role);
            }
            else if (statusList[i] == 4)
            {
                param = new UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode.Used, null, i, role);
            }
            var screen = ctrl.parentScreen.CreateSubScreen<UIRoleShowAttrPlanScreen>(m_Ctrl.planCtrls[i], param);
            uIRoleShowAttrPlans.Add(screen);
        }
    }

    private long GetItem(Dictionary<long, ItemSet> itemSet)
    {
        // Returns the bag index of the first entry with that item id, or -1 if there is none;
        // dictionary order decides which entry wins when several match.
        long index = (-1);
        foreach (var item in itemSet)
        {
            if (item.Value.itemInfo.itemId == 70584)
            {
                return item.Value.itemInfo.itemIndex;
            }
        }
        return index;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnRoleInfo.RemoveListener(OnItemInfo);
        // Undoes the two subscriptions made in InitEvent.
        EventManager.UnRegSprotoEvent<SprotoType.Role_GetRolePointSave.response>(OnGetRolePointSaveResponse);
    }
}
