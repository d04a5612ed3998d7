/*
 * Holds two preview raw images, the OK and No buttons, and the skin-swap component.
 */
using Framework;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIGuangHuanMesCtrl : UICtrlBase {
    public RawImage raw;
    public RawImage raw1;
    public Button btnOk;
    public Button btnNo;

    public UIImgHuanPi huanPi;
}
