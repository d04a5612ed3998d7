/*
 * Options for a confirm box: content, result callback, optional close callback, style, button
 * types and labels, and whether it can be closed. The first two constructors use B1 buttons with
 * labels 70027 and 70028; the third takes its buttons and labels from the caller.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIConfirmMsgBoxScreenParam : ScreenParameter
{
	public UnityAction<EResult> onResult;
	public UnityAction onClose;
	public string content;
	public EBoxStyle boxStyle;
	public EButtonType btnYes;
	public EButtonType btnNo;
	public string btnYesText;
	public string btnNoText;
	public bool isCanClose;

	/// <summary>
	/// Yes style with no close callback.
	/// </summary>
	public UIConfirmMsgBoxScreenParam(string _content, UnityAction<EResult> cb, bool _isCanClose = true)
	{
		content = _content;
		onResult = cb;
		onClose = null;
		boxStyle = EBoxStyle.Yes;
		btnYesText = LanguageUtil.GetLanguageMsgByID(70027);
		btnNoText = LanguageUtil.GetLanguageMsgByID(70028);
		btnYes = EButtonType.B1;
		btnNo = EButtonType.B1;
		isCanClose = _isCanClose;
	}

	/// <summary>
	/// The same defaults as above, but the close callback and style come from the caller.
	/// </summary>
	public UIConfirmMsgBoxScreenParam(string _content, UnityAction<EResult> cb, UnityAction _onClose, EBoxStyle _boxStyle = EBoxStyle.Yes, bool _isCanClose = true)
	{
		content = _content;
		onResult = cb;
		onClose = _onClose;
		boxStyle = _boxStyle;
		btnYesText = LanguageUtil.GetLanguageMsgByID(70027);
		btnNoText = LanguageUtil.GetLanguageMsgByID(70028);
		btnYes = EButtonType.B1;
		btnNo = EButtonType.B1;
		isCanClose = _isCanClose;
	}

	/// <summary>
	/// The style is always YesNo here.
	/// </summary>
	public UIConfirmMsgBoxScreenParam(string _content, UnityAction<EResult> cb, EButtonType _btnYes, EButtonType _btnNo, string _btnYesText, string _btnNoText, bool _isCanClose = true)
	{
		content = _content;
		onResult = cb;
		onClose = null;
		boxStyle = EBoxStyle.YesNo;
		btnYes = _btnYes;
		btnNo = _btnNo;
		btnYesText = _btnYesText;
		btnNoText = _btnNoText;
		isCanClose = _isCanClose;
	}
}
