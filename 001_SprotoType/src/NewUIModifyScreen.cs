/*
 * Runs a change-password screen. Once the prefab loads, it casts the controller, applies skin
 * sprites, wires the close, confirm and refresh buttons and shows a fresh five-digit code. Confirm
 * checks the account and both passwords for 6 to 12 characters, a non-empty phone, and a typed
 * code equal to the shown one. It then fills the Role fields, saves the account and old password
 * and sends the change request. On success the reply handler adopts the new password, saves it,
 * opens the login screen if needed, broadcasts the change and closes. Other results show a
 * message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewUIModifyScreen : ScreenBase
{
    /// <summary>
    /// Assigned in OnLoadSuccessed; every other method reads it.
    /// </summary>
    private NewUIModifyCtrl m_Ctrl;
    #region 验证码相关
    /// <summary>
    /// 可用的验证码
    /// </summary>
    List<string> m_RandCode;
    /// <summary>
    /// 当前验证码
    /// </summary>
    string m_Code;
    #endregion
    public NewUIModifyScreen(ScreenParameter parameter) : base("NewUIModify", parameter)
    {
        // The pool is the ten digits as strings, which SetCode draws from.
        List<string> list = new List<string>();
        list.Add("0");
        list.Add("1");
        list.Add("2");
        list.Add("3");
        list.Add("4");
        list.Add("5");
        list.Add("6");
        list.Add("7");
        list.Add("8");
        list.Add("9");
        m_RandCode = list;
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Cast before OnHuanPi, which indexes the controller's images list.
        m_Ctrl = ctrl as NewUIModifyCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        Data.UiManagerDefine manager = Common.m_Configs.GetUiManagerByID("UILogin");
        string lang = "uispr_newlogin";
        // A positive asset type is appended to the atlas name, so EAssetsType 2 selects
        // uispr_newlogin2; zero or a missing UILogin config keeps the plain name.
        if (manager != null && manager.EAssetsType > 0)
        {
            lang += manager.EAssetsType.ToString();
        }
        string str = SingletonTemplate<UIAtlasManager>.Instance.GetABName(lang);
        // The images list needs at least eleven entries; slots 3 and 10 come from the public
        // atlas, and slots 4 to 8 all take the same input box sprite.
        m_Ctrl.images[0].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "img_jinglingwang_xianluban");
        m_Ctrl.images[1].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "img_denglu_zhuangshi");
        m_Ctrl.images[2].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "img_denglu_tanchuangbaise");
        m_Ctrl.images[3].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.images[4].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "img_denglu_shurukuang");
        m_Ctrl.images[5].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "img_denglu_shurukuang");
        m_Ctrl.images[6].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "img_denglu_shurukuang");
        m_Ctrl.images[7].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "img_denglu_shurukuang");
        m_Ctrl.images[8].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "img_denglu_shurukuang");
        m_Ctrl.images[9].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(str, "btn_18_2");
        m_Ctrl.images[10].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        // Reads m_Ctrl, which is only assigned in OnLoadSuccessed.
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.mBtnChange.onClick.RemoveAllListeners();
        m_Ctrl.mBtnChange.onClick.AddListener(OnClickCdkeyPassworChangeOK);
        m_Ctrl.refresh.onClick.RemoveAllListeners();
        m_Ctrl.refresh.onClick.AddListener(SetCode);
        // Generates the first code so the panel never opens with an empty one.
        SetCode();

    }
    /// <summary>
    /// cdkey密码修改按钮回调
    /// </summary>
    public void OnClickCdkeyPassworChangeOK()
    {
        // The account must have 6 to 12 characters inclusive.
        if (m_Ctrl.mInputAccount.text.Length > 12 || m_Ctrl.mInputAccount.text.Length < 6)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_ACCOUNT_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
            return;
        }
        // Old and new password are each held to 6 to 12 characters.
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
        // The || chain stops before int.Parse on empty or non-numeric text. Comparing as integers
        // ignores leading zeros, so a shown 04712 matches a typed 4712.
        if (m_Ctrl.mInpuCode.text.Length <= 0 || !StringUtil.IsNumeric(m_Ctrl.mInpuCode.text) || int.Parse(m_Ctrl.mInpuCode.text) != int.Parse(m_Code))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_CODEID), true);
            return;
        }
        Role.account = m_Ctrl.mInputAccount.text;
        Role.password = m_Ctrl.mInputPassword.text;
        Role.newPassword = m_Ctrl.mInputPassword1.text;
        Role.phone = m_Ctrl.mInputPhone.text;
        // The old password is stored here; the reply handler overwrites it with the new one on
        // success.
        LocalStore.SetIntValue(LocalName.LastLoginType, (int)LoginType.CdkeyPasswordLogin);
        LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
        LocalStore.SetStringValue(LocalName.LastCdkey, Role.account);
        SingletonTemplate<AccountNetManager>.Instance.SendChangeAccount(OnSendChangeAccount);

    }
    /// <summary>
    /// 修改密码响应
    /// </summary>
    private void OnSendChangeAccount(bool result, SprotoType.System_ChangePassword.response response)
    {
        if (result)
        {
            // Results are compared as the long value of SysErrType; a code not listed here leaves
            // the screen open with no message.
            if (response.result == (long)SysErrType.Success)
            {
                Role.password = Role.newPassword;
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_CHANGEOK));
                // The login screen is opened only when it is not already open.
                if (SingletonMono<GameUIManager>.Instance.GetUI<NewLoginScreen>() == null)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<NewLoginScreen>();
                }
                LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
                // Tells listeners that the stored password has changed.
                EventManager.OnAccountPasswdChange.BroadcastMessage();
                // Closes only on success; every error leaves the form filled for another try.
                CloseSelf();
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
        // Random.Range with int bounds excludes the maximum, so each draw picks index 0 to 9.
        // Draws repeat freely, so 00000 is possible.
        string a = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string b = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string c = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string d = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string e = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        m_Code = a + b + c + d + e;
        // The displayed code is what the typed code must match before a change is sent.
        m_Ctrl.txtCode.text = m_Code;
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

}
