/*
 * Input fields and buttons for the account-change form, including a shown verification code and a
 * refresh button.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

/// <summary>
///UISubAccountChangeCtrl界面
/// </summary>
public class UISubAccountChangeCtrl : UISubCtrlBase
{
    public TMP_InputField mInputAccount;
    public TMP_InputField mInputPassword;
    public TMP_InputField mInputPassword1;
    public TMP_InputField mInputPhone;
    public TMP_InputField mInpuCode;
    public TextMeshProUGUI txtCode;
    public Button refresh;
    public Button mBtnChange;
}
