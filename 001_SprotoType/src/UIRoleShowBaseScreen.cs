/*
 * Runs the base attribute page for a role, which starts as Singleton<Role>.Instance until SetRole
 * changes it. OnInit asks the server for saved point plans, wires controls and events, builds the
 * role info sub-screen and loads the attributes. Unspent points live in potentialPoint and pending
 * additions in tVitality, tStrength, tStamina and tSpeed; each stepper moves points between the
 * pool and its stat. OK sends the stepper values, while Cancel or an OnRoleInfo event for this
 * role reloads everything from role.roleAttr. The plan status response builds one plan slot
 * sub-screen per plan controller.
 */
using System.Collections.Generic;
using UnityEngine;
using Framework;
using UnityEngine.UI;
using TMPro;
using SprotoType;

public class UIRoleShowBaseScreen : SubScreenBase {

    UIRoleShowBaseCtrl m_Ctrl;

    UIRoleBaseInfoScreen baseInfoScreen;

    /// <summary>
    /// Pool of points not yet assigned; it starts at role.roleAttr.potentialPoint and is what the
    /// remaining text shows.
    /// </summary>
    int potentialPoint;

    /// <summary>
    /// Points added to each stat since the last reload, mirrored by the stepper values.
    /// </summary>
    int tVitality;
    int tStrength;
    int tStamina;
    int tSpeed;

    Role role = Singleton<Role>.Instance;
    List<UIRoleShowAttrPlanScreen> uIRoleShowAttrPlans = new List<UIRoleShowAttrPlanScreen>();

    public UIRoleShowBaseScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleShowBaseCtrl;

        ClientSendProtocolMsg.SendGetRolePointSave(role.roleAttr.rid);

        InitEvent();
        InitBase();
        InitAttr();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnRoleInfo.RemoveListener(OnRoleInfo);
        EventManager.UnRegSprotoEvent<Role_GetRolePointSave.response>(OnGetRolePointSaveResponse);
    }

    public void InitEvent()
    {
        m_Ctrl.btnReset.onClick.AddListener(OnClickReset);
        m_Ctrl.valueVitality.onValueChange.AddListener((v) => {
            // tNum is the change since the last accepted value and may be negative, which returns
            // points to the pool. If the pool cannot cover the change, only the rest of the pool
            // is added and the stepper is pushed back: pool 5, pending 2, stepper moved to 9 gives
            // tNum 7, so pending becomes 7, the stepper shows 7 and the pool is 0. A change equal
            // to the pool also takes this branch, with the same result.
            int tNum = v - tVitality;
            if (potentialPoint > tNum) {
                potentialPoint -= tNum;
                tVitality = v;
            } else {
                tVitality += potentialPoint;
                m_Ctrl.valueVitality.Num = tVitality;
                potentialPoint = 0;
            }
            UpdateButton();
        });
        // Same clamping as vitality, applied to strength, stamina and speed below.
        m_Ctrl.valueStrength.onValueChange.AddListener((v) => {
            int tNum = v - tStrength;
            if (potentialPoint > tNum) {
                potentialPoint -= tNum;
                tStrength = v;
            } else {
                tStrength += potentialPoint;
                m_Ctrl.valueStrength.Num = tStrength;
                potentialPoint = 0;
            }
            UpdateButton();
        });
        m_Ctrl.valueStamina.onValueChange.AddListener((v) => {
            int tNum = v - tStamina;
            if (potentialPoint > tNum) {
                potentialPoint -= tNum;
                tStamina = v;
            } else {
                tStamina += potentialPoint;
                m_Ctrl.valueStamina.Num = tStamina;
                potentialPoint = 0;
            }
            UpdateButton();
        });
        m_Ctrl.valueSpeed.onValueChange.AddListener((v) => {
            int tNum = v - tSpeed;
            if (potentialPoint > tNum) {
                potentialPoint -= tNum;
                tSpeed = v;
            } else {
                tSpeed += potentialPoint;
                m_Ctrl.valueSpeed.Num = tSpeed;
                potentialPoint = 0;
            }
            UpdateButton();
        });

        m_Ctrl.tips.onClick.AddListener(() => {
            GameUIManager.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(71283), true);
        });
        
        m_Ctrl.btnOk.onClick.AddListener(OnClickAttrOk);
        m_Ctrl.btnCancel.onClick.AddListener(OnClickAttrCancel);
        m_Ctrl.btnResetAttr.onClick.AddListener(OnClickBtnResetAttr);
        
        EventManager.OnRoleInfo.AddEventListener(OnRoleInfo);
        EventManager.RegSprotoEvent<Role_GetRolePointSave.response>(OnGetRolePointSaveResponse);
    }

    /// <summary>
    /// Ignores updates for other roles; a matching update drops pending points and redraws from the
    /// fresh data.
    /// </summary>
    void OnRoleInfo(long rid) {
        if (rid == role.roleAttr.rid) {
            InitAttr();
        }
    }

    void OnClickAttrOk()
    {
        // Stamina is passed before strength here; keep this order in line with
        // SendRoleAddBasePoint's parameters when editing.
        ClientSendProtocolMsg.SendRoleAddBasePoint(m_Ctrl.valueVitality.Num, m_Ctrl.valueStamina.Num, m_Ctrl.valueStrength.Num, m_Ctrl.valueSpeed.Num, role.roleAttr.rid);
    }

    void OnClickAttrCancel()
    {
        InitAttr();
    }

    void OnClickBtnResetAttr()
    {
        // If the bag holds the item GetItem looks for, a confirmation uses one of it; without it,
        // a dialog offers to open the store instead.
        Dictionary<long, ItemSet> bag = DataManager.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG);
        long itemIndex = GetItem(bag);
        if (itemIndex != -1) {
            GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70881), (result) =>
            {
                if (result == EResult.OK)
                {
                    ClientSendProtocolMsg.SendItemUse(itemIndex, 1, 1009, role.roleAttr.rid);
                }
            }, EButtonType.B4, EButtonType.B1, LanguageUtil.GetLanguageMsgByID(70399), LanguageUtil.GetLanguageMsgByID(70400)));
        } else {
            string msg = string.Format(LanguageUtil.GetLanguageMsgByID(70320), StringUtil.TextStyleToString(LanguageUtil.GetLanguageMsgByID(70732), ETextColor.C16, ETextSize.S5, ETextOutLine.O4));
            GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, (result) =>
            {
                if (result == EResult.OK)
                {
                    GameUIManager.Instance.OpenUI<UIStoreScreen>();
                }
            }, EButtonType.B4, EButtonType.B1, LanguageUtil.GetLanguageMsgByID(70399), LanguageUtil.GetLanguageMsgByID(70400)));
        }
    }

    void OnClickReset()
    {
        GameUIManager.Instance.OpenUI<UIResetElementScreen>(new UIResetElementScreenParameter(role));
    }

    void InitBase()
    {
        // The info sub-screen is created once and reused, so later calls only pass it the current
        // role.
        if (baseInfoScreen == null)
        {
            baseInfoScreen = ctrl.parentScreen.CreateSubScreen<UIRoleBaseInfoScreen>(m_Ctrl.roleBaseInfoCtrl, null);
        }
        baseInfoScreen.SetRole(role);
    }

    void InitAttr()
    {
        // Everything pending is dropped: the pool returns to the role's value, and the pending
        // totals are zeroed before the steppers so the stepper callbacks compare against zero.
        potentialPoint =(int) role.roleAttr.potentialPoint;
        tVitality = 0;
        tStrength = 0;
        tStamina = 0;
        tSpeed = 0;
        m_Ctrl.valueVitality.Num = 0;
        m_Ctrl.valueStrength.Num = 0;
        m_Ctrl.valueStamina.Num = 0;
        m_Ctrl.valueSpeed.Num = 0;
        
        m_Ctrl.txtVitality.text = role.roleAttr.vitality.ToString();
        m_Ctrl.txtStrength.text = role.roleAttr.strength.ToString();
        m_Ctrl.txtStamina.text = role.roleAttr.stamina.ToString();
        m_Ctrl.txtSpeed.text = role.roleAttr.speed.ToString();

        // A minimum of zero keeps the steppers from going below the saved stats, so points can
        // only be added here.
        m_Ctrl.valueVitality.minNum = 0;
        m_Ctrl.valueStrength.minNum = 0;
        m_Ctrl.valueStamina.minNum = 0;
        m_Ctrl.valueSpeed.minNum = 0;
        UpdateButton();
        InitResist();
    }

    void InitRoleShowAttrPlanScreen(List<long> statusList) {
        // A null status list locks every slot; otherwise status 1 locks, 2 or 3 gives Add, 4 gives
        // Used, and any other value leaves the parameter null. The list is read by slot position,
        // so it needs at least as many entries as planCtrls.
        uIRoleShowAttrPlans.Clear();
        for (int i = 0; i < m_Ctrl.planCtrls.Count; i++) {
            UIRoleShowAttrPlanScreenParam param = null;

            if (statusList == null) {
                param = new UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode.Lock, null, i, role);
            } else {
                if (statusList[i] == 1) {
                    param = new UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode.Lock, null, i, role);
                } else if (statusList[i] == 2 || statusList[i] == 3) {
                    param = new UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode.Add, null, i, role);
                } else if (statusList[i] == 4) {
                    param = new UIRoleShowAttrPlanScreenParam(EUIRoleShowAttrPlanMode.Used, null, i, role);
                }
            }
            var screen = ctrl.parentScreen.CreateSubScreen<UIRoleShowAttrPlanScreen>(m_Ctrl.planCtrls[i], param);
            uIRoleShowAttrPlans.Add(screen);
        }
    }

    void InitResist() {
        // Each resistance shows its stored value plus the same bonus, vitality × 40 / 627 with two
        // decimals in colour #fff008; vitality 100 gives 6.38.
        m_Ctrl.txtChaosResist.text = role.roleAttr.chaosResist.ToString() + string.Format("+<color=#fff008>({0})</color>", (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
        m_Ctrl.txtDrunkResist.text = role.roleAttr.drunkResist.ToString() + string.Format("+<color=#fff008>({0})</color>", (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
        m_Ctrl.txtPoisonResist.text = role.roleAttr.poisonResist.ToString() + string.Format("+<color=#fff008>({0})</color>", (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
        m_Ctrl.txtSleepResist.text = role.roleAttr.sleepResist.ToString() + string.Format("+<color=#fff008>({0})</color>", (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
        m_Ctrl.txtStoneResist.text = role.roleAttr.stoneResist.ToString() + string.Format("+<color=#fff008>({0})</color>", (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
        m_Ctrl.txtParalysisResist.text = role.roleAttr.paralysisResist.ToString() + string.Format("+<color=#fff008>({0})</color>", (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
    }

    void UpdateButton() {
        // OK and Cancel show only while the pool differs from the saved points, that is, while
        // points are pending; the reset button shows only when nothing is pending.
        m_Ctrl.btnOk.SetActiveEx(potentialPoint != role.roleAttr.potentialPoint);
        m_Ctrl.btnCancel.SetActiveEx(potentialPoint != role.roleAttr.potentialPoint);
        m_Ctrl.btnResetAttr.SetActiveEx(potentialPoint == role.roleAttr.potentialPoint);
        m_Ctrl.txtRemaining.text = potentialPoint.ToString();
    }

    void OnGetRolePointSaveResponse(Role_GetRolePointSave.response response) {
        InitRoleShowAttrPlanScreen(response.statusList);
    }

    /// <summary>
    /// Returns the itemIndex of the first entry with the matching itemId, or -1 when there is no
    /// match or the bag is empty; Dictionary order is unspecified, so with several stacks any one
    /// may be chosen.
    /// </summary>
    long GetItem(Dictionary<long, ItemSet> itemSet)
    {
        long index = -1;
        foreach (var item in itemSet)
        {
            if (item.Value.itemInfo.itemId == 70584)
            {
                return item.Value.itemInfo.itemIndex;
            }
        }
        return index;
    }

    public void SetRole(Role _role) {
        // Switching roles reloads attributes, info and resistances, and asks the server again for
        // this role's plan status.
        role = _role;
        InitAttr();
        InitBase();
        InitResist();
        ClientSendProtocolMsg.SendGetRolePointSave(role.roleAttr.rid);
    }
}
