/*
 * Scene references for the countdown window: title, time text, action and close buttons, button
 * label, huanPi.
 */
using UnityEngine;
using SprotoType;

public class UIMeleeTimeCtrl : UICtrlBase
{
    public TMPro.TextMeshProUGUI txtTitle;
    public TMPro.TextMeshProUGUI txtTime;
    public UnityEngine.UI.Button btn;
    public UnityEngine.UI.Button btnClose;
    public TMPro.TextMeshProUGUI btnTxt;
    public UIImgHuanPi huanPi;

}
