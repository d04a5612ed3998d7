/*
 * Runs a form that changes an account's name and password. It checks the typed account, the
 * current and new password, the phone and a five-digit code shown on screen, copies the values
 * into Role and local storage, then asks AccountNetManager to send the change and shows a tip for
 * the server's answer. OnInit wires the change and refresh buttons and shows a first code; each
 * refresh replaces m_Code, which the submit check compares against.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using System;
using TMPro;
using UnityEngine.UI;

/// <summary>
///UISubAccountChangeScreen界面管理 
/// </summary>
public class UISubAccountChangeScreen : SubScreenBase
{
    private UISubAccountChangeCtrl m_Ctrl;
    private List<string> m_RandCode;
    /// <summary>
    /// Holds the code last written to txtCode; the submit check compares the typed code with it.
    /// </summary>
    private string m_Code;


    public UISubAccountChangeScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
        // Ten digit strings that SetCode picks from, so every code character is 0 to 9.
        m_RandCode =new List<string>(){"0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        m_Ctrl = _ctrl as UISubAccountChangeCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Removing listeners before adding keeps repeated OnInit calls from stacking handlers, so
        // one click sends one request.
        m_Ctrl.mBtnChange.onClick.RemoveAllListeners();
        m_Ctrl.mBtnChange.onClick.AddListener(OnClickCdkeyPassworChangeOK);
        m_Ctrl.refresh.onClick.RemoveAllListeners();
        m_Ctrl.refresh.onClick.AddListener(SetCode);
        SetCode();
    }

    //修改账号
    public void OnClickCdkeyPassworChangeOK()
    {
        // The account must be 6 to 12 characters inclusive; a length of 5 or 13 shows the account
        // error tip and stops.
        if (m_Ctrl.mInputAccount.text.Length > 12 || m_Ctrl.mInputAccount.text.Length < 6)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_ACCOUNT_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
            return;
        }

        // Each password field must be 6 to 12 characters on its own; the two fields are not
        // compared with each other.
        if (m_Ctrl.mInputPassword.text.Length > 12 || m_Ctrl.mInputPassword1.text.Length > 12 || m_Ctrl.mInputPassword.text.Length < 6 || m_Ctrl.mInputPassword1.text.Length < 6)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_PASSWORD_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
            return;
        }

        if (m_Ctrl.mInputPhone.text.Length <= 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_PHONEID), true);
            return;
        }
        // The || chain stops before int.Parse when the text is empty or StringUtil.IsNumeric
        // rejects it. Comparing as numbers ignores leading zeros, so the code "04217" also accepts
        // a typed "4217".
        if (m_Ctrl.mInpuCode.text.Length <= 0 || !StringUtil.IsNumeric(m_Ctrl.mInpuCode.text) || int.Parse(m_Ctrl.mInpuCode.text) != int.Parse(m_Code))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_CODEID), true);
            return;
        }
        Role.account = m_Ctrl.mInputAccount.text;
        Role.password = m_Ctrl.mInputPassword.text;
        Role.newPassword = m_Ctrl.mInputPassword1.text;
        Role.phone = m_Ctrl.mInputPhone.text;

        // These values are stored before the server answers; LastPassword keeps the current
        // password until a success replaces it with the new one.
        LocalStore.SetIntValue(LocalName.LastLoginType, (int)LoginType.Password);
        LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
        LocalStore.SetStringValue(LocalName.LastCdkey, Role.account);

        // The Role fields set above must be filled before this send; OnSendChangeAccount handles
        // the reply.
        SingletonTemplate<AccountNetManager>.Instance.SendChangeAccount(OnSendChangeAccount);
    }

    private void OnSendChangeAccount(bool result, SprotoType.System_ChangePassword.response response)
    {
        // A failed send shows the generic change error; a result code outside the branches below
        // shows no tip.
        if (result)
        {
            if (response.result == (long)SysErrType.Success)
            {
                // On success the new password becomes current and overwrites the stored
                // LastPassword before OnLogin runs.
                Role.password = Role.newPassword;
                LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_CHANGEOK));
                SingletonTemplate<NetDataManager>.Instance.OnLogin();
            }
            else if (response.result == (long)SysErrType.AccountNameRuleError)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_CHANGEERROR));
            }
            else if (response.result == (long)SysErrType.AccountNameIsExisted)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.Account_name_exis));
            }
            else if (response.result == (long)SysErrType.PasswordIsWrong)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.Password_wrong_error));
            }
            else if (response.result == (long)SysErrType.PhoneNumberIsExisted)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.Phone_Number_is_existed));
            }
        }
        else
        {
            UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_CHANGEERROR));
        }
    }

    private void SetCode()
    {
        // The int overload of Random.Range excludes its max, so indices run 0 to 9. Five picks
        // give "00000" to "99999", e.g. "3","0","7","7","1" makes "30771".
        string a = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string b = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string c = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string d = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string e = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        m_Code = a + b + c + d + e;
        m_Ctrl.txtCode.text = m_Code;
    }
}
