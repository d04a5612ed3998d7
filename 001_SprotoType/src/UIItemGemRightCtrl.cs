/*
 * Holds references for a right-side gem panel. Beside the same icon, text, element, lock,
 * attribute and skill slots as UIItemGemCtrl, it adds a suit text and suit attribute template,
 * base, suit, PVP and PVE sections with their titles, install and disboard buttons, and pet slots.
 * None of these fields hold logic; a screen reads and fills them.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UIItemGemRightCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgBind;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtType;
    public TextMeshProUGUI txtDes;
    public TextMeshProUGUI txtSuit;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtWind;
    public TextMeshProUGUI txtWater;
    public TextMeshProUGUI txtFire;
    public TextMeshProUGUI txtEarth;
    public GameObject objEarth;
    public GameObject objWater;
    public GameObject objFire;
    public GameObject objWind;
    public Toggle togLock;
    public UIItemEquipAttrItemCtrl attrItemCtrl;
    public UICommonSkillCtrl skillCtrl;
    public UIItemEquipSuitAttrItemCtrl suitAttrItemCtrl;

    public GameObject goAttr;
    public GameObject goSuitAttr;
    public GameObject goSuit;
    public GameObject goSkill;
    public GameObject goBase;

    /// <summary>
    /// These are UIItemEquipPVPCtrl components despite the go prefix.
    /// </summary>
    public UIItemEquipPVPCtrl goPVP;
    public UIItemEquipPVPCtrl goPVE;

    public GameObject goSkillTitle;
    public GameObject goPVPTitle;
    public GameObject goPVETitle;
    public GameObject goSuitTitle;
    public GameObject goSuitAddTitle;

    public GameObject goDesTitle;
    public Transform skillPos;
    public Button btnInstall;
    public Button btnDisboard;


    public GameObject petTitle;
    public GameObject petObj;
    public CommonPetCtrl petCtrl;

}
