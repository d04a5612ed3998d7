/*
 * Holds the widget references for a pet rise screen and the parameter that opens it with a pet,
 * its index and its owning role; the parameter stores its arguments as given.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using Data;
using TMPro;
using UnityEngine;
using SprotoType;
using UnityEngine.Events;
using DG.Tweening;

/// <summary>
/// 升一级控件
/// </summary>
public class UIPetRiseCtrl : UICtrlBase
{
    public Button btnClose;
    public UIPetBaseInfoCtrl petBaseInfoCtrl;
    public Image star;
    public Image star1;
    public List<UIPetRiseItemCtrl> ItemCtrl;
    public Button btnOk;
    public Button tips;
    /// <summary>
    /// Space only adds inspector spacing before the experience widgets and changes nothing at
    /// runtime.
    /// </summary>
    [Space]
    public Image exp;
    public TextMeshProUGUI expText;
    public GameObject gameUp;
    public GameObject gameMax;

    public UIImgHuanPi huanPi;
}

public class UIPetRiseScreenParameter : ScreenParameter
{
    public PetInfo pet;
    public int petIndex;
    public Role role;
    public UIPetRiseScreenParameter(PetInfo _pet,int _petIndex,Role _role)
    {
        pet = _pet;
        petIndex = _petIndex;
        role = _role;
    }
}
