/*
 * Widget references for the account login panel, including account and password inputs, several
 * action buttons, and a reusable layout. It also defines the row template for one network route,
 * with its name, ping text, button and selection marker.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

/// <summary>
///UISubAccountLoginCtrl界面
/// </summary>
public class UISubAccountLoginCtrl : UISubCtrlBase
{
    public TMP_InputField mInputAccount;
    public TMP_InputField mInputPassword;
    public Button mBtnLogin;
    public Button mBtnRegister;
    public Button mBtnChange;
    public Button mBtnOneLogin;
    public ReuseLayout reuseLayout;
    public GameObject mAccount;
    public GameObject mPassword;
    public UISubAccountLoginLineCtrl accountLoginLineCtrl;
}

/// <summary>
///UISubAccountLoginLineCtrl界面
/// </summary>
public class UISubAccountLoginLineCtrl : UISubCtrlBase
{
    public TextMeshProUGUI line;
    public TextMeshProUGUI pin;
    public Button btn;
    public Image select;
}
