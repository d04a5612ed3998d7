/*
 * Holds the UI references that UIItemGemScreen fills in: the icon and bind mark, the name, type,
 * description and time texts, the four element values with their containers, and the lock toggle.
 * It also holds the attribute, skill and pet templates with their parent objects, the bottom bar
 * and the huanPi image set.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIItemGemCtrl : UICtrlBase
{
    public Image imgIcon;
    public Image imgBind;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtType;
    public TextMeshProUGUI txtDes;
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

    public UIItemBottomCtrl bottomCtrl;

    public GameObject goAttr;
    public GameObject goSkill;
    public GameObject goBottom;

    public GameObject goSkillTitle;
    public GameObject goDesTitle;
    public Transform skillPos;


    public GameObject petTitle;
    public GameObject petObj;
    public CommonPetCtrl petCtrl;

    /// <summary>
    /// UIItemGemScreen.OnHuanPi writes sprites into huanPi.images by fixed index, so the order of
    /// that array must match those indices.
    /// </summary>
    public UIImgHuanPi huanPi;



}
