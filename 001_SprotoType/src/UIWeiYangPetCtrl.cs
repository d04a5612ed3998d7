/*
 * Declares the inspector references of a pet screen: level, progress, time, name and icon views, a
 * list of UIWeiYangPetItemCtrl entries, a UISetProperty and a UIImgHuanPi. Alongside it is the
 * parameter that opens the screen and stores its PetInfo and Role as given.
 */
using Data;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIWeiYangPetCtrl : UICtrlBase
{
    public Button btnClose;
    public TextMeshProUGUI txtLevel;
    public Image imgJinDu;
    public TextMeshProUGUI txtJinDu;
    public List<UIWeiYangPetItemCtrl> petItemCtrls;
    public TextMeshProUGUI txtTime;

    public Image txtOver;
    public TextMeshProUGUI txtName;
    public Image imgIcon;
    public UISetProperty SetProperty;
    public Button btnTeXiaoYao;
    public UIImgHuanPi huanPi;
}

/// <summary>
/// Carries the pet being fed and its owning role into the feeding screen.
/// </summary>
public class UIWeiYangPetScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo petInfo;
    public Role role;

    public UIWeiYangPetScreenParameter(SprotoType.PetInfo petInfo, Role role)
    {
        this.petInfo = petInfo;
        this.role = role;
    }
}
