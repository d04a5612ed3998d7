/*
 * Holds the references for the equipment detail panel: item icon, bind image and texts, four
 * element texts each paired with a GameObject, a lock toggle, and nested controls for gems,
 * attributes, skills, the bottom bar and suit attributes. It also holds section roots with their
 * title objects, plus texts for the enhancement, skill, special and equip-break sections. It
 * contains no logic; the fields are set on the component and read by whatever screen drives it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIItemEquipLeftCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgBind;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtType;
    public TextMeshProUGUI txtDes;
    public TextMeshProUGUI txtSuit;
    public TextMeshProUGUI txtTime;

    /// <summary>
    /// The four element texts line up with the four element GameObjects below, in a different
    /// order.
    /// </summary>
    public TextMeshProUGUI txtWind;
    public TextMeshProUGUI txtWater;
    public TextMeshProUGUI txtFire;
    public TextMeshProUGUI txtEarth;

    public GameObject objEarth;
    public GameObject objWater;
    public GameObject objFire;
    public GameObject objWind;
    public Toggle togLock;

    /// <summary>
    /// This is the control type UIItemEquipGemScreen works on, exposing the toggle, icon and lock
    /// image of a gem slot.
    /// </summary>
    public UIItemEquipGemCtrl gemCtrl;
    public UIItemEquipAttrItemCtrl attrItemCtrl;
    public UICommonSkillCtrl skillCtrl;
    public UIItemBottomCtrl bottomCtrl;
    public UIItemEquipSuitAttrItemCtrl suitAttrItemCtrl;


    public GameObject goGem;
    public GameObject goAttr;
    public GameObject goSuitAttr;
    public GameObject goSuit;
    public GameObject goSkill;
    public GameObject goBottom;
    public GameObject goBase;
    /// <summary>
    /// Despite the go prefix, goPVP and goPVE are UIItemEquipPVPCtrl components, not GameObjects.
    /// </summary>
    public UIItemEquipPVPCtrl goPVP;
    public UIItemEquipPVPCtrl goPVE;

    public GameObject goGemTitle;
    public GameObject goSkillTitle;
    public GameObject goPVPTitle;
    public GameObject goPVETitle;
    public GameObject goSuitTitle;
    public GameObject goSuitAddTitle;
    public GameObject goDesTitle;

    public Transform skillPos;

    public TextMeshProUGUI txtQiangHua;
    public TextMeshProUGUI txtSkillName;
    public TextMeshProUGUI txtSkillInfo;
    public GameObject goAll;
    public GameObject goLeft;
    public GameObject goSpecial;
    public TMP_Text txtSpecial;
    public GameObject goSpecialTitle;
    public GameObject goAttrTitle;
    public GameObject goEquipBreak;
    public TMP_Text txtEquipBreak;
    public GameObject goEquipBreakTitle;


}
