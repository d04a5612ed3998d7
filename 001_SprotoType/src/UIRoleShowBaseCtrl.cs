/*
 * Holds the Inspector references that UIRoleShowBaseScreen reads for the base attribute page: role
 * info, four point steppers with their current-value texts, remaining points, confirm, cancel and
 * reset buttons, plan slots and six resistance texts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIRoleShowBaseCtrl : UISubCtrlBase {
    public UIRoleBaseInfoCtrl    roleBaseInfoCtrl;
    public Button       btnReset;
    public Button       btnResetAttr;

    [Space]
    public ValueAddSub  valueVitality;
    public ValueAddSub  valueStrength;
    public ValueAddSub  valueStamina;
    public ValueAddSub  valueSpeed;

    public TextMeshProUGUI txtVitality;
    public TextMeshProUGUI txtStrength;
    public TextMeshProUGUI txtStamina;
    public TextMeshProUGUI txtSpeed;
    public TextMeshProUGUI txtRemaining;
    public Button       btnOk;
    public Button       btnCancel;

    /// <summary>
    /// One entry per plan slot; its list position is the slot index sent to the server and used to
    /// read the status list.
    /// </summary>
    public List<UIRoleShowAttrPlanCtrl> planCtrls;

    public Button tips;

    [Space]
    [Header("酒抗")]
    public TextMeshProUGUI  txtDrunkResist;

    [Header("毒")]
    public TextMeshProUGUI  txtPoisonResist;

    [Header("石抗")]
    public TextMeshProUGUI  txtStoneResist;

    [Header("睡眠")]
    public TextMeshProUGUI  txtSleepResist;

    [Header("混乱")]
    public TextMeshProUGUI  txtChaosResist;

    [Header("麻痹")]
    public TextMeshProUGUI  txtParalysisResist;
}
