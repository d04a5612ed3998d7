/*
 * Drives the platform login screen. Once the prefab loads, it casts the shared controller and
 * parameter, wires the two buttons, and immediately starts a login through NetDataManager without
 * waiting for a click. The account button only records the device identifier as the account and
 * remembers it locally. Listeners added on load are removed on close, so each load/close pair
 * stays balanced.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
///PlatformLoginScreen界面管理 
/// </summary>
public class PlatformLoginScreen : ScreenBase
{
	private UIPlatformLoginCtrl loginCtrl = null;
    private PlatformLoginParameter loginParam = null;

    public PlatformLoginScreen(ScreenParameter parameter)
        : base("PlatformLogin", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // Both casts yield null if the loaded controller or parameter is a different type;
        // RegisterBtnListener would then fail on loginCtrl.
        this.loginCtrl = this.ctrl as UIPlatformLoginCtrl;
        this.loginParam = this.param as PlatformLoginParameter;

		RegisterBtnListener();

        // Login runs automatically on every successful load, the same path the Cdkey button
        // triggers.
        OnClickCdkeyPasswordWin();
    }

    protected override void OnInit()
    {
        base.OnInit();
    }

    private void RegisterBtnListener()
    {
        this.loginCtrl.mBtnAccountLogin.onClick.AddListener(OnClickAccountLogin);
        this.loginCtrl.mBtnCdkey.onClick.AddListener(OnClickCdkeyPasswordWin);
    }

    public void OnClickAccountLogin()
    {
        // The device identifier doubles as both account and wxId, so the same device always
        // reports the same account.
        Role.account = SystemInfo.deviceUniqueIdentifier;
        Role.wxId = Role.account;

        LocalStore.SetStringValue(LocalName.LastAccount, Role.account);
        // Stores login type 1 together with the last account for later sessions.
        LocalStore.SetIntValue(LocalName.LastLoginType, 1);
    }

    //登录账号
    public void OnClickCdkeyPasswordWin()
    {
        SingletonTemplate<NetDataManager>.Instance.OnLogin();
    }
    
    public override void Refresh()
    {
        base.Refresh();
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnClose()
    {
        base.OnClose();

		// Removing the same method groups undoes the AddListener calls made in
		// RegisterBtnListener.
		this.loginCtrl.mBtnAccountLogin.onClick.RemoveListener(OnClickAccountLogin);
        this.loginCtrl.mBtnCdkey.onClick.RemoveListener(OnClickCdkeyPasswordWin);
    }
}
