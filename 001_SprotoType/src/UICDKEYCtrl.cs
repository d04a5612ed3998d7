/*
 * Holds the scene references for a panel with a close button, text input, exchange button and a
 * UIImgHuanPi.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UICDKEYCtrl : UICtrlBase
{
    public Button btnClose;
    public TMP_InputField input;
    public Button exchange;
    public UIImgHuanPi huanPi;
}
