/*
 * Declares the references of the pet info window: model raw image, name, level, property, tab
 * toggles and their three sub-panels. It also declares the parameter that carries the PetInfo for
 * UIBoursePetInfoScreen to show.
 */
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBoursePetInfoCtrl : UICtrlBase
{
    public Image level;
    public GameObject bangImg;
    public RawImage raw;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI lv;
    public UISetProperty property;
    public TextMeshProUGUI txtMatl;
    public Tab tabProperty;
    public Tab tabGlyph;
    public Tab tabSkill;

    public UIPetPropertyCtrl petPropertyCtrl;
    public UIBoursePetInfoGlyphCtrl boursePetInfoGlyphCtrl;
    public UIBoursePetInfoSkillCtrl boursePetInfoSkillCtrl;
    public UIImgHuanPi huanPi;
}

public class UIBoursePetInfoScreenParameter : ScreenParameter
{
    public PetInfo info;
   
    public UIBoursePetInfoScreenParameter(PetInfo _info)
    {
        info = _info;
    }
}
