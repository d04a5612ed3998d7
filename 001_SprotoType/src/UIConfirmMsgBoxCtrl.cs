/*
 * Holds the inspector-set references for the confirm box: title and content text, yes, no, close
 * and other buttons, button label texts, and the skin images.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIConfirmMsgBoxCtrl : UICtrlBase
{
	public TMPro.TextMeshProUGUI mTxtTitle;
	public TMPro.TextMeshProUGUI mTxtContent;
	public Button mBtnClose;
	public Button mBtnYes;
	public Button mBtnNo;
	public Button mBtn;
	public Button mDel;
	public TMPro.TextMeshProUGUI btnYesText;
	public TMPro.TextMeshProUGUI btnNoText;
	public UIImgHuanPi huanPi;
}
