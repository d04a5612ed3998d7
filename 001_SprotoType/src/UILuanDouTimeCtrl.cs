/*
 * Widgets of the countdown window: texts, action and close buttons, and reskinnable images.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILuanDouTimeCtrl : UICtrlBase
{
    public TextMeshProUGUI txtTitle;
    public TextMeshProUGUI txtTime;
    public Button btn;
    public Button btnClose;
    public TextMeshProUGUI btnTxt;
    public UIImgHuanPi huanPi;
}
