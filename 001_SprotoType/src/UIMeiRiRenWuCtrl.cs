/*
 * Widget references for the task window: close button, left and right panel controls, and the
 * reskin image list.
 */
using UnityEngine.UI;
using Sproto;
using SprotoType;
using UnityEngine;
using TMPro;

public class UIMeiRiRenWuCtrl : UICtrlBase
{
    public Button btnClose;
    public UIMeiRiRenWuLeftCtrl wuLeftCtrl;
    public UIMeiRiRenWuRightCtrl wuRightCtrl;
    public UIImgHuanPi huanPi;
}
