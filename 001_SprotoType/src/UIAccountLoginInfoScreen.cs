/*
 * A shell for the account login screen. Its parameter carries an EAccountLoginMode, and the area
 * list is fetched from the singleton when the screen is constructed. Once loaded, it binds the
 * controller and parameter, then calls the skin hook.
 */
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class UIAccountLoginInfoParameter : ScreenParameter
{
	public EAccountLoginMode mode;

	public UIAccountLoginInfoParameter(EAccountLoginMode _mode) : base()
	{
		mode = _mode;
	}
}

public class UIAccountLoginInfoScreen : ScreenBase
{
	private UIAccountLoginInfoCtrl m_Ctrl;

	private UIAccountLoginInfoParameter m_Param;

	private AreaList m_AreaList = Singleton<AreaList>.Instance;

	public UIAccountLoginInfoScreen(ScreenParameter parameter)
		: base("AccountLoginInfo", parameter)
	{
	}

	protected override void OnLoadSuccessed()
	{
		base.OnLoadSuccessed();
		m_Ctrl = ctrl as UIAccountLoginInfoCtrl;
		// An as-cast, so m_Param is null when the screen was opened with any other parameter type.
		m_Param = param as UIAccountLoginInfoParameter;

        OnHuanPi();

    }

    private void OnHuanPi()
    {
    }

}
