/*
 * Holds the replay window's close button, its reskinnable images and its replay sub-view control.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILuanDouHuiFangCtrl : UICtrlBase
{
    public Button btnClose;
    public UINewLuanDouRerunCtrl rerunCtrl;
    public UIImgHuanPi huanPi;
}
