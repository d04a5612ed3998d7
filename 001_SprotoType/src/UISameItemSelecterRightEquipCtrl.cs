/*
 * Holds the equipment detail panel: icon, name, a skill slot, and texts for four stat bonuses.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISameItemSelecterRightEquipCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public UICommonSkillCtrl skillCtrl;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtk;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgile;
}
