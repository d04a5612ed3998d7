/*
 * Holds the inspector-set references for the phone login screen: account and password inputs, the
 * close, login and code buttons, the countdown text, the trust-period text and panel, the code
 * panel, and the skin image set.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class NewAccountLoginInfoCtrl : UICtrlBase
{
    public Button mBtnClose;
    public TMPro.TMP_InputField mInputAccount;
    public TMPro.TMP_InputField mInputPassword;
    public Button mBtnLogin;
    public Button mBtnChange;
    public TMPro.TextMeshProUGUI txt;
    public GameObject txtObj;
    public TMPro.TextMeshProUGUI trustTime;
    public GameObject CodeObj;
    public GameObject trust;
    public UIImgHuanPi huanPi;
}
