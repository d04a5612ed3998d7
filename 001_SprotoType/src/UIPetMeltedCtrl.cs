/*
 * Declares the widget references of the pet melt screen and the parameter that opens it, which
 * carries the pet, its slot index in the role's pet list and the role.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Data;
using SprotoType;
using Object = System.Object;
using Random = UnityEngine.Random;


public class UIPetMeltedCtrl : UICtrlBase
{
    public Button btnClose;
    public UIPetBaseInfoCtrl petBaseInfoCtrl;
    public GameObject no;
    public Button btn1;
    public Button btn2;
    public Button btn3;
    public ReuseLayout reuseLayout;
    public Button tips;
    public UIImgHuanPi huanPi;
}

public class UIPetMeltedScreenParameter : ScreenParameter
{
    public PetInfo pet;
    /// <summary>
    /// Indexes role.petInfos and is sent with every reheat request.
    /// </summary>
    public int petIndex;
    public Role role;
    public UIPetMeltedScreenParameter(PetInfo _pet, int _petIndex, Role _role)
    {
        pet = _pet;
        petIndex = _petIndex;
        role = _role;
    }
}
