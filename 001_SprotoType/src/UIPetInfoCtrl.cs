/*
 * Declares the inspector-bound widgets of the pet detail panel and the parameter that hands one
 * SprotoType.PetInfo to it; UIPetInfoScreen casts its ctrl and param to these two types and fills
 * the widgets from that PetInfo.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Data;
using UnityEngine.UI;
using TMPro;

public class UIPetInfoCtrl : UICtrlBase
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
    public UIPetInfoPropertyCtrl petPropertyCtrl;
    public UIPetInfoGlyphCtrl boursePetInfoGlyphCtrl;
    public UIPetInfoSkillCtrl boursePetInfoSkillCtrl;
    public UIImgHuanPi huanPi;
}

public class UIPetInfoScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo info;
    public UIPetInfoScreenParameter(SprotoType.PetInfo _info)
    {
        this.info = _info;
    }
}
