/*
 * Holds the UI references for a role info panel: five stat labels, hp and mp images, and one
 * AttrProgress bar per element, with no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIRoleBaseInfoCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtMp;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAtk;
    public TextMeshProUGUI txtAgile;
    public Image imgHp;
    public Image imgMp;
    [Space]
    public AttrProgress attrWind;
    public AttrProgress attrEarth;
    public AttrProgress attrWater;
    public AttrProgress attrFire;
}
