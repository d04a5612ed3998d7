/*
 * Drives the registration form. It checks the inputs locally, including a five-digit code
 * generated on the client and shown in txtCode. It then stores the credentials in Role and
 * LocalStore and sends the register request. OnInit removes and re-adds both button listeners so
 * repeated inits do not stack handlers, then generates the first code, and the refresh button
 * generates a new one. OnSendRegAccount turns each result code into a message, and on result 1 it
 * continues through NetDataManager.OnLogin.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubAccountRegScreen : SubScreenBase
{
    private UISubAccountRegCtrl m_Ctrl = null;

    /// <summary>
    /// Fills randCode with the ten digit strings "0" to "9", which SetCode draws from.
    /// </summary>
    public UISubAccountRegScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl,parameter)
    {
        randCode.Add("0");
        randCode.Add("1");
        randCode.Add("2");
        randCode.Add("3");
        randCode.Add("4");
        randCode.Add("5");
        randCode.Add("6");
        randCode.Add("7");
        randCode.Add("8");
        randCode.Add("9");
        m_Ctrl = _ctrl as UISubAccountRegCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.mBtnReg.onClick.RemoveAllListeners();
        m_Ctrl.mBtnReg.onClick.AddListener(OnClickCdkeyPasswordRegOk);

        m_Ctrl.refresh.onClick.RemoveAllListeners();
        m_Ctrl.refresh.onClick.AddListener(SetCode);

        SetCode();
    }

    public void OnClickCdkeyPasswordRegOk()
    {
        // Registration requires 6 to 12 characters, while the login screen accepts 5. A
        // 5-character account passes login but is rejected here.
        if (m_Ctrl.mInputAccount.text.Length > 12||m_Ctrl.mInputAccount.text.Length<6)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32608) + LanguageUtil.GetLanguageMsgByID(32613), true);
            return;
        }

        // Both password fields must be 6 to 12 characters long. The next check requires them to
        // match exactly.
        if (m_Ctrl.mInputPassword.text.Length > 12 || m_Ctrl.mInputPassword1.text.Length > 12||m_Ctrl.mInputPassword.text.Length<6|| m_Ctrl.mInputPassword1.text.Length<6)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32609) + LanguageUtil.GetLanguageMsgByID(32613), true);
            return;
        }

        if (m_Ctrl.mInputPassword.text != m_Ctrl.mInputPassword1.text)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32619), true);
            return;
        }

        if (m_Ctrl.mInputPhone.text.Length == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32615), true);
            return;
        }
        // The checks short-circuit in order: non-empty, then numeric, then parsed. The code is
        // compared as a number, so leading zeros do not matter. If the shown code is "01234",
        // typing "1234" passes because both parse to 1234.
        if (m_Ctrl.mInpuCode.text.Length <= 0 || (!StringUtil.IsNumeric(m_Ctrl.mInpuCode.text)) || int.Parse(m_Ctrl.mInpuCode.text) != int.Parse(m_Code))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32620), true);
            return;
        }
        // LastLoginType is set to the password type and the credentials are saved before the
        // request is sent, so they are kept even if registration fails.
        Role.account = (m_Ctrl.mInputAccount.text);
        Role.password = (m_Ctrl.mInputPassword.text);
        Role.phone = m_Ctrl.mInputPhone.text;

        // 账号密码登陆
        LocalStore.SetIntValue(LocalName.LastLoginType, (int)LoginType.LastLoginCdkeyPassword);

        // 本地保存数据
        LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
        LocalStore.SetStringValue(LocalName.LastCdkey, Role.account);
        AccountNetManager.Instance.SendRegAccount(OnSendRegAccount);
    }

    /// <summary>
    /// A false result shows the same message as result code 7. Any code not listed shows nothing.
    /// Only code 1 continues to NetDataManager.OnLogin.
    /// </summary>
    private void OnSendRegAccount(bool result, System_RegAccount.response response)
    {
        if (result)
        {
            if (response.result == 1)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71094));
                NetDataManager.Instance.OnLogin();
            }
            else if (response.result == 2)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71095));
            }
            else if (response.result == 6)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71096));
            }
            else if (response.result == 3)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71097));
            }
            else if (response.result == 5)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71098));
            }
            else if (response.result == 4)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71099));
            }
            else if (response.result == 7)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71100));
            }
            else if (response.result == 8)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000059));
            }
        }
        else
        {
            UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71100));
        }
    }

    List<string> randCode = new List<string>();
    /// <summary>
    /// m_Code holds the code currently on screen. A submission is compared against it until SetCode
    /// replaces it.
    /// </summary>
    string m_Code;
    /// <summary>
    /// Draws five digits independently. Random.Range(int, int) excludes the upper bound, so each
    /// index falls between 0 and 9. For example, draws of 3, 0, 0, 7, 1 give "30071"; repeated
    /// digits and a leading zero can occur.
    /// </summary>
    private void SetCode()
    {
        string a = randCode[Random.Range(0, randCode.Count)];
        string b = randCode[Random.Range(0, randCode.Count)];
        string c = randCode[Random.Range(0, randCode.Count)];
        string d = randCode[Random.Range(0, randCode.Count)];
        string e = randCode[Random.Range(0, randCode.Count)];
        m_Code = a + b + c + d + e;
        m_Ctrl.txtCode.text = m_Code;
    }
}
