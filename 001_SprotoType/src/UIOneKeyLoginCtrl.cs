/*
 * Widget bindings for the one-key login screen, plus the parameter it is opened with: the role ids
 * to log in and the isLogin flag that UIOneKeyLoginScreen reads.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIOneKeyLoginCtrl : UICtrlBase
{
    public TextMeshProUGUI txt;
    public Image bgimg;
    public Image logo;
    public Button btn;
    public UIImgHuanPi huanPi;
}

public class UIOneKeyLoginScreenParam : ScreenParameter
{
    public List<long> ridList;
    public bool isLogin = false;

    public UIOneKeyLoginScreenParam(List<long> list, bool _isLogin = false)
    {
        ridList = list;
        this.isLogin = _isLogin;
    }
}
