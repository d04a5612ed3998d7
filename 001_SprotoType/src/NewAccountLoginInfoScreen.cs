/*
 * Runs a phone-number login screen. After load it swaps in skin sprites. OnInit wires the buttons,
 * copies the last saved account into Role.account, and asks the server for that account's status,
 * which selects either the code panel (CodeObj) or the trust panel. Login and the code button copy
 * the typed account into Role.account and send requests through AccountNetManager. The reply
 * callbacks save credentials to LocalStore, open the server panel, pass the area list to
 * LoginLogic and close the screen. Code replies start a countdown that hides the code button. The
 * scheduler and the last connection are kept so OnClose can stop them.
 */
using SprotoType;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Networking;



public class NewAccountLoginInfoScreen : ScreenBase
{
    private NewAccountLoginInfoCtrl m_Ctrl;
    /// <summary>
    /// Drives the code-button countdown; it is replaced on each SetCodeTime call and stopped in
    /// OnClose.
    /// </summary>
    Scheduler scheduler;
    /// <summary>
    /// Connection returned by the most recent request; each new request overwrites it, so OnClose
    /// shuts down only the latest one.
    /// </summary>
    private SConnectScoket m_socket;
    /// <summary>
    /// Countdown value, shown and then decremented on each scheduler tick.
    /// </summary>
    private int num;

    public NewAccountLoginInfoScreen(ScreenParameter parameter)
            : base("NewAccountLoginInfo", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnInit and every handler below dereference m_Ctrl, so they rely on this assignment.
        m_Ctrl = ctrl as NewAccountLoginInfoCtrl;

        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Sprites are set by fixed index, so the prefab's image list needs at least nine entries
        // in this order. Only the uispr_newaccountlogininfo bundle is recycled in OnClose; the
        // public bundles are not.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newaccountlogininfo"), "img_shuru");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newaccountlogininfo"), "img_shuru");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newaccountlogininfo"), "img_shuru2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
           SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newaccountlogininfo"), "img_shuru3");
    }

    protected override void OnInit()
    {
        base.OnInit();

        // Starting state: trust panel on, code panel and countdown off. GetPhoneStatus at the end
        // of OnInit may switch this.
        m_Ctrl.CodeObj.SetActive(false);
        m_Ctrl.trust.SetActive(true);
        m_Ctrl.txtObj.SetActive(false);


        RegisterScreenClose(m_Ctrl.mBtnClose);

        m_Ctrl.mBtnChange.onClick.RemoveAllListeners();
        m_Ctrl.mBtnChange.onClick.AddListener(() => { SetChange(); });


        m_Ctrl.mBtnLogin.onClick.RemoveAllListeners();
        m_Ctrl.mBtnLogin.onClick.AddListener(Login);

        // Role.account is set even when nothing was stored, and GetPhoneStatus checks it to decide
        // whether to ask the server.
        String account = LocalStore.GetStringValue(LocalName.LastAccount);
        Role.account = account;
        if (!String.IsNullOrEmpty(account))
        {
            m_Ctrl.mInputAccount.text = account;
        }

        // The first edit to the account field swaps the trust panel for the code panel; later
        // edits do nothing, because CodeObj is already active.
        m_Ctrl.mInputAccount.onValueChanged.AddListener((str) => {
            if (!m_Ctrl.CodeObj.activeSelf)
            {
                m_Ctrl.CodeObj.SetActive(true);
                m_Ctrl.trust.SetActive(false);


            }
        });
        GetPhoneStatus();
    }

    void SetChange()
    {
        // GetPhoneLoginCode validates Role.account, not the input field, so the field must be
        // copied first.
        Role.account = m_Ctrl.mInputAccount.text;
        GetPhoneLoginCode();
    }

    private void Login()
    {
        Role.account = m_Ctrl.mInputAccount.text;
        // An empty password field keeps the current Role.password, for example the one set from a
        // status reply with result 0, so a trusted account can log in without typing one.
        if (!string.IsNullOrEmpty(m_Ctrl.mInputPassword.text))
        {
            Role.password = m_Ctrl.mInputPassword.text;
        }

        PhoneLogin();
    }

    public void PhoneLogin()
    {
        // The stored Phone login type is read later by RoleInfoItemScreen.OnClickDel to choose
        // NewSendDelRole.
        LocalStore.SetIntValue(LocalName.LastLoginType, (int)Common.EPLATFORM_TYPE.EPT_Phone, 0);
        m_socket = AccountNetManager.Instance.SendPhoneLogin(OnPhoneLoginResult);
    }

    void OnPhoneLoginResult(bool success, SprotoType.System_LoginPhone.response response)
    {
        // A failed call or a null reply shows nothing. Result 1 saves the account and the password
        // the server returns, then moves on to the server panel. Results 2 and 6 share message
        // 71091 and result 8 shows 71236; any other code is ignored.
        if (success && response != null)
        {
            if (response.result == 1)
            {
                LocalStore.SetStringValue(LocalName.LastAccount, Role.account, 0);
                Role.password = response.passWord;
                LocalStore.SetStringValue(LocalName.LastPassword, Role.password, 0);
                GameUIManager.Instance.OpenUI<UISvrPanelScreen>();
                Singleton<LoginLogic>.Instance.UpdateAreaList(response.areaList);
                CloseSelf();
                return;
            }

            if (response.result == 2)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71091), true);
                return;
            }

            if (response.result == 6)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71091), true);
                return;
            }

            if (response.result == 8)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71236), true);
                return;

            }
        }
    }

    public void GetPhoneLoginCode()
    {
        // An account that is empty or fails the StringLenght(11, 11) check gets message 32630, and
        // no request is sent.
        if (String.IsNullOrEmpty(Role.account) || !StringUtil.StringLenght(11, 11, Role.account))
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32630), true);
            return;
        }
        // The button stays disabled until the reply arrives. Result 1 then hides it for the
        // countdown, and result 3 closes the screen.
        m_Ctrl.mBtnChange.enabled = false;
        m_socket = AccountNetManager.Instance.SendGetPhoneLoginCode(OnGetPhoneLoginCodeResult);

    }


    void OnGetPhoneLoginCodeResult(bool success, SprotoType.System_GetLoginPhoneCode.response response)
    {
        Debug.Log(success);
        // Any reply re-enables the button, failure included; result 1 then hides it through
        // SetCodeTime for the countdown.
        m_Ctrl.mBtnChange.enabled = true;
        if (success && response != null)
        {
            if (response.result == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(34549), true);
                SetCodeTime(response.coolTime);
                return;
            }

            if (response.result == 2)
            {
                m_Ctrl.mBtnChange.enabled = true;
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71236), true);
                return;
            }

            // Result 3 logs in straight away. Unlike OnPhoneLoginResult, it saves only the account
            // locally and not the password.
            if (response.result == 3)
            {
                Role.password = response.passWord;
                LocalStore.SetStringValue(LocalName.LastAccount, Role.account, 0);
                GameUIManager.Instance.OpenUI<UISvrPanelScreen>();
                Singleton<LoginLogic>.Instance.UpdateAreaList(response.areaList);
                CloseSelf();
            }
        }
    }

    public void GetPhoneStatus()
    {
        // With no account there is nothing to ask about, so the code panel is shown and no request
        // is sent.
        if (String.IsNullOrEmpty(Role.account))
        {
            m_Ctrl.CodeObj.SetActive(true);
            m_Ctrl.trust.SetActive(false);


            return;
        }
        UnityEngine.Debug.Log("SendGetPhoneLoginCodeStatus");
        m_socket = AccountNetManager.Instance.SendGetPhoneLoginCodeStatus(OnGetPhoneStatusResult);

    }

    void OnGetPhoneStatusResult(bool success, SprotoType.System_GetLoginPhoneCodeStatus.response response)
    {
        if (success && response != null)
        {
            // Result 0 keeps the trust panel and stores the server's password for Login. The
            // remaining trust period is shown only when phoneCodeTime is positive.
            if (response.result == 0)//已经输入过密码
            {

                m_Ctrl.CodeObj.SetActive(false);
                m_Ctrl.trust.SetActive(true);
                Role.password = response.passWord;

                if (response.phoneCodeTime > 0)
                {
                    m_Ctrl.trustTime.text = LanguageUtil.GetLanguageMsgByID(71237, StringUtil.SetDay(response.phoneCodeTime));
                }

            }
            else//没有输入过密码
            {
                m_Ctrl.CodeObj.SetActive(true);
                m_Ctrl.trust.SetActive(false);
                GameObjectEx.SetActiveEx(m_Ctrl.mInputPassword, true);
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(34547), true);
            }

            // A running cooldown is resumed in both branches, so reopening the screen still shows
            // the countdown.
            if (response.coolTime > 0)
            {
                SetCodeTime(response.coolTime);
            }
        }
    }


    void SetCodeTime(long coolTime)
    {
        // The value shown starts two above coolTime. For example, coolTime 60 gives num 62: the
        // ticks show 62, 61, … 1, and the 62nd tick brings num to 0 and ends the countdown.
        num = (int)coolTime + 2;
        m_Ctrl.txtObj.SetActive(true);
        GameObjectEx.SetActiveEx(m_Ctrl.mBtnChange, false);

        // Stopping the old scheduler prevents two callbacks from decrementing the same num.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }

        scheduler = Scheduler.Get(ctrl, -1, 1, () =>
        {
           m_Ctrl.txt.text= LanguageUtil.GetLanguageMsgByID(71235, num);
            num--;
            // At zero the code button is shown and enabled again, and the scheduler stops itself.
            if (num <= 0)
            {
                m_Ctrl.txtObj.SetActive(false);
                GameObjectEx.SetActiveEx(m_Ctrl.mBtnChange, true);
                m_Ctrl.mBtnChange.enabled = true;
                if (scheduler != null)
                {
                    scheduler.StopScheduler();
                }
            }
        });

        scheduler.StartScheduler();
    }

    protected override void OnClose()
    {
        base.OnClose();
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }

        // Only the connection from the latest request is shut down here.
        if (m_socket != null)
        {
            m_socket.ShutdownConnect();
        }
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newaccountlogininfo"));
    }
}
