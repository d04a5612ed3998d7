/*
 * Runs an account registration dialog. Once the view loads, it swaps in sprites from asset
 * bundles, wires the close, register and refresh buttons, and shows a fresh five-digit check code.
 * Pressing register validates the form fields in a fixed order and stops at the first failure with
 * a tip. Otherwise it copies the fields into Role, stores the credentials locally and sends the
 * request. OnSendRegAccount handles the reply: on success it logs in and closes the dialog,
 * otherwise it shows a message chosen by the result code. SetCode writes m_Code and the register
 * check reads it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Data;
using UnityEngine.UI;
using TMPro;
using SprotoType;

public class NewUIRegisterScreen : ScreenBase
{
    private NewUIRegisterCtrl m_Ctrl;
    /// <summary>
    /// Digit strings that SetCode draws from; the ten entries give each position an equal chance of
    /// 0 to 9.
    /// </summary>
    private List<string> m_RandCode;
    /// <summary>
    /// Check code currently shown in txtCode. Every refresh replaces it, so only the latest code is
    /// accepted.
    /// </summary>
    private string m_Code;
    public NewUIRegisterScreen(ScreenParameter parameter)
        : base("NewUIRegister", parameter)
    {
        m_RandCode = new List<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is assigned only here, and both OnHuanPi and OnInit dereference it.
        m_Ctrl = ctrl as NewUIRegisterCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        // Each slot of the huanPi image list gets a sprite loaded by bundle and sprite name. The
        // slot indexes are fixed at 0 to 11, so the list needs at least twelve entries.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_jinglingwang_xianluban");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_zhuangshi");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_tanchuangbaise");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_shurukuang");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_shurukuang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_shurukuang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_shurukuang");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_shurukuang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "btn_18_2");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newlogin"), "img_denglu_shurukuang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();

        RegisterScreenClose(m_Ctrl.btnClose);
        // Clearing listeners first keeps a repeated OnInit from stacking duplicate handlers on the
        // same button.
        m_Ctrl.mBtnReg.onClick.RemoveAllListeners();
        m_Ctrl.mBtnReg.onClick.AddListener(OnClickCdkeyPasswordRegOk);
        m_Ctrl.refresh.onClick.RemoveAllListeners();
        m_Ctrl.refresh.onClick.AddListener(SetCode);
        // Shows an initial code so the check in OnClickCdkeyPasswordRegOk always has an m_Code to
        // compare against.
        SetCode();
    }

    public void OnClickCdkeyPasswordRegOk()
    {
        // The account must be 6 to 12 characters inclusive; 5 or 13 characters are rejected.
        if (m_Ctrl.accon.text.Length > 12 || m_Ctrl.accon.text.Length < 6)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_ACCOUNT_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
            return;
        }

        // Both password fields use the same 6 to 12 range. Lengths are checked before the fields
        // are compared, so a length error is reported ahead of a mismatch.
        if (m_Ctrl.password.text.Length > 12 || m_Ctrl.okPassword.text.Length > 12 || m_Ctrl.password.text.Length < 6 || m_Ctrl.okPassword.text.Length < 6)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_PASSWORD_ID) + LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_ERROR_ID), true);
            return;
        }

        if (m_Ctrl.password.text != m_Ctrl.okPassword.text)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32619L), true);
            return;
        }

        // The phone only has to be non-empty; its format is not checked here.
        if (m_Ctrl.phone.text.Length == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_PHONEID), true);
            return;
        }

        // The code must be non-empty and pass StringUtil.IsNumeric, then is compared by parsed
        // integer value. With m_Code "00417", both "417" and "00417" parse to 417 and pass.
        if (m_Ctrl.mInpuCode.text.Length <= 0 || !StringUtil.IsNumeric(m_Ctrl.mInpuCode.text) || int.Parse(m_Ctrl.mInpuCode.text) != int.Parse(m_Code))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(LangugeConfigID.UI_TIP_CODEID), true);
            return;
        }

        // The fields are copied into Role before sending, and SendRegAccount receives only the
        // callback. inputYQM is copied without any check, so it may be empty.
        Role.account = m_Ctrl.accon.text;
        Role.password = m_Ctrl.password.text;
        Role.phone = m_Ctrl.phone.text;
        Role.icode = m_Ctrl.inputYQM.text;

        // Login type 4 and the credentials are stored before the server answers, so they are kept
        // even if registration then fails.
        LocalStore.SetIntValue(LocalName.LastLoginType, 4);
        LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
        LocalStore.SetStringValue(LocalName.LastCdkey, Role.account);

        SingletonTemplate<AccountNetManager>.Instance.SendRegAccount(OnSendRegAccount);
    }

    private void OnSendRegAccount(bool result, System_RegAccount.response response)
    {
        // When result is false, response is never read and the same message ID as code 7 is shown.
        if (result)
        {
            // Code 1 is the only success path: it logs in, writes the credentials again,
            // broadcasts the account change and closes. Codes outside 1 to 8 match no branch, show
            // nothing and leave the dialog open.
            if (response.result == 1)
            {
                UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71094));
                SingletonTemplate<NetDataManager>.Instance.OnLogin();

                LocalStore.SetStringValue(LocalName.LastCdkey, Role.account);
                LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
                EventManager.OnAccountPasswdChange.BroadcastMessage();
                CloseSelf();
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

    /// <summary>
    /// Builds a five-character code from five independent draws. Random.Range with int bounds
    /// excludes the upper bound, so indexes run 0 to 9; draws 0, 7, 3, 4, 2 give "07342".
    /// </summary>
    private void SetCode()
    {
        string _v = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string _w = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string _x = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string _y = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];
        string _z = m_RandCode[UnityEngine.Random.Range(0, m_RandCode.Count)];

        m_Code = _v + _w + _x + _y + _z;
        // Only the displayed code changes. Text already typed in mInpuCode is kept and must be
        // retyped to match.
        m_Ctrl.txtCode.text = m_Code;
    }
}
