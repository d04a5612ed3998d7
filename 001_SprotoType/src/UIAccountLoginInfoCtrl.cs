/*
 * Holds the inspector-set references for the account login screen: account and password inputs,
 * its buttons, a reuse layout, a line item and the skin images.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIAccountLoginInfoCtrl : UICtrlBase
{
	public TMPro.TMP_InputField accon;

	public TMPro.TMP_InputField password;

	public Button btnProtocol;

	public Button btnLogin;

	public Button btnRegister;

	public Button btnModify;

	public ReuseLayout reuseLayout;

	public NewLoginLineItemCtrl itemCtrl;

	public Button btn;
	public UIImgHuanPi huanPi;
}
