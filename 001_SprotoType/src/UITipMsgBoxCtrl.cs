/*
 * Holds the tip box's content root, text and skin images, plus the parameter type that carries the
 * message text into UITipMsgBoxScreen.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UITipMsgBoxCtrl : UICtrlBase
{
    public Transform content;
    public TextMeshProUGUI mTxt;
    public UIImgHuanPi huanPi;
}
public class UITipMsgBoxScreenParam: ScreenParameter
{
    public string content;
    public UITipMsgBoxScreenParam(string _content)
    {
        content = _content;
    }
}
