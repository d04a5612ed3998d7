/*
 * Declares a screen parameter holding one string and a control class exposing a close button, a
 * text field and a UIImgHuanPi; neither has behavior here.
 */
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;


public class UIKangXinXianScreenParameter : ScreenParameter
{
    public string Info;
    public UIKangXinXianScreenParameter(string str)
    {
        Info = str;
    }
}

public class UIKangXinXianShi : UICtrlBase
{
    public Button btnClose;

    public TMPro.TextMeshProUGUI txtInfo;

    public UIImgHuanPi huanPi;
}
