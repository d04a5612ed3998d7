/*
 * Holds the number-pad popup's controls and its parameter. The isShow flag in the parameter
 * defaults to true.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIInputNumberPopupCtrl : UICtrlBase
{
    public List<Button> btnList;
    public Button btnEnter;
    public Button btnEsc;
    public TMPro.TextMeshProUGUI txtNum;
    
    public UIImgHuanPi huanPi;
}

public class UIInputNumberPopupParameter : ScreenParameter
{
    public bool isShow;
    public UIInputNumberPopupParameter(bool isShow = true)
    {
        this.isShow = isShow;
    }
}
