/*
 * Inspector-assigned references for a screen with a close button, three toggles, three
 * sub-controllers and a skin component.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIShouJiCtrl : UICtrlBase
{
    public Button btnClose;

    public ToggleBase toggle1;

    public ToggleBase toggle2;

    public ToggleBase toggle3;

    public UIShouJiTijiaoCtrl JiTijiaoCtrl;

    public UIShouJiPetCtrl JiPetCtrl;

    public UIShouJiMyCtrl ShouJiMyCtrl;

    public UIImgHuanPi huanPi;
}
