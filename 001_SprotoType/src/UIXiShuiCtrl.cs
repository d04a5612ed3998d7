/*
 * Holds the close button, the left and right sub-controls and the sprite slots for the pet screen,
 * plus the parameter carrying the pet info and its owning role.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIXiShuiCtrl : UICtrlBase
{
    public Button btnClose;
    public UIXiShuiLeftCtrl leftCtrl;
    public UIXiShuiRightCtrl rightCtrl;
    public UIImgHuanPi huanPi;
}

public class UIXiShuiScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo petInfo;
    public Role role;
    public UIXiShuiScreenParameter(SprotoType.PetInfo _petInfo, Role _role)
    {
        petInfo = _petInfo;
        role = _role;
    }
}
