/*
 * Holds the inspector references for the registration form: the account field, two password
 * fields, the phone and code inputs, the label that shows the generated code, its refresh button
 * and the submit button.
 */
using TMPro;
using UnityEngine.UI;

public class UISubAccountRegCtrl : UISubCtrlBase
{
    public TMP_InputField mInputAccount;
    public TMP_InputField mInputPassword;
    public TMP_InputField mInputPassword1;
    public TMP_InputField mInputPhone;
    public TMP_InputField mInpuCode;
    public TextMeshProUGUI txtCode;
    public Button refresh;
    public Button mBtnReg;
}
