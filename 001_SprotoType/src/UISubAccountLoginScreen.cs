/*
 * Runs the account login panel. It lists the configured network routes in a reusable layout,
 * restores the saved account and password into the inputs, and sends either an
 * account-and-password login or a visitor login. The constructor wires the buttons and chooses
 * between the password form and a single visitor button. OnInit then subscribes to OnIP and fills
 * the route list. OnIP stores the chosen route id in ID, and both login handlers save that ID
 * under ServerRoad so the next InitScreen can show it again. OnResult handles the server reply,
 * and on result 1 it replaces this login window with the server panel.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 账号登陆
/// </summary>
public class UISubAccountLoginScreen : SubScreenBase
{
    #region 父对象
    private UISubAccountLoginCtrl m_Ctrl;
    private UIAccountLoginInfoScreen accountLoginInfoScreen;
    #endregion

    public UISubAccountLoginScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

        // The `as` cast gives null when the control is not a UISubAccountLoginCtrl, and in that
        // case the next line and RegisterButton fail with a null reference.
        m_Ctrl = _ctrl as UISubAccountLoginCtrl;
        accountLoginInfoScreen = m_Ctrl.parentScreen as UIAccountLoginInfoScreen;

        // A constructor runs once per instance, so each button listener here is added only once.
        RegisterButton();
    }

    protected override void OnInit()
    {
        base.OnInit();
        // This listener is removed in OnDestroy. The add and the remove must stay paired, or a
        // destroyed screen keeps receiving route ids.
        EventManager.OnIP.AddEventListener(OnIP);

        InitScreen();
        // Saved credentials are copied into the inputs only when both the stored password and the
        // stored account are non-empty.
        if (LocalStore.GetStringValue(LocalName.LastPassword) != string.Empty && LocalStore.GetStringValue(LocalName.LastCdkey) != string.Empty)
        {
            m_Ctrl.mInputAccount.text = LocalStore.GetStringValue(LocalName.LastCdkey);
            m_Ctrl.mInputPassword.text = LocalStore.GetStringValue(LocalName.LastPassword);
        }

    }

    private void InitScreen()
    {
        // The list is cleared first so that running init again does not append the same routes
        // twice.
        netRoads.Clear();

        // showTestServer is fixed at false, so every route whose nameCn contains "test" is
        // skipped. Contains is case-sensitive: "test1" is dropped but "Test1" is kept.
        bool showTestServer = false;
        Debug.Log("testserver:" + showTestServer.ToString());
        for (int i = 0; i < Common.m_Configs.NetRoad.Count; i++)
        {
            if (!showTestServer)
                if (Common.m_Configs.NetRoad[i].nameCn.Contains("test"))
                    continue;
            netRoads.Add(Common.m_Configs.NetRoad[i]);
        }
        // The layout calls OnUpdateItem with each cell's index into netRoads. Setting cellCount to
        // the filtered count keeps those indexes inside the list.
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISubAccountLoginLineScreen);
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
        m_Ctrl.reuseLayout.cellCount = netRoads.Count;

        // A stored value of 0 is treated as "no saved route". In that case the first cell is
        // selected through a coroutine, which reaches OnSelectCell, and the separate last-route
        // row is hidden.
        int lastLogin = LocalStore.GetIntValue(LocalName.ServerRoad);
        if (lastLogin == 0)
        {
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0));
            m_Ctrl.accountLoginLineCtrl.SetActiveEx(false);
            return;
        }

        // The saved id is looked up in the full config rather than in the filtered netRoads. A
        // saved test route is therefore still shown here. The separate row screen is created once,
        // reused, refreshed and clicked.
        NetRoadDefine netRoad = Common.m_Configs.GetNetRoadByID(lastLogin);
        // If the id is no longer in the config, nothing is refreshed and the row keeps whatever
        // active state it had before.
        if (null != netRoad)
        {
            if (null == accountLoginLineScreen)
            {
                accountLoginLineScreen = ctrl.parentScreen.CreateSubScreen<UISubAccountLoginLineScreen>(m_Ctrl.accountLoginLineCtrl);
            }
            accountLoginLineScreen.Init();
            accountLoginLineScreen.Updata(netRoad);
            accountLoginLineScreen.OnClick();
            m_Ctrl.accountLoginLineCtrl.SetActiveEx(true);
        }

    }

    /// <summary>
    /// Selecting a cell behaves exactly like clicking that row.
    /// </summary>
    private void OnSelectCell(SubScreenBase subScreen)
    {
        (subScreen as UISubAccountLoginLineScreen).OnClick();
    }

    /// <summary>
    /// netRoads holds the filtered routes that the layout indexes into. accountLoginLineScreen is
    /// created lazily in InitScreen.
    /// </summary>
    List<NetRoadDefine> netRoads = new List<NetRoadDefine>();
    UISubAccountLoginLineScreen accountLoginLineScreen;

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UISubAccountLoginLineScreen).Updata(netRoads[index]);
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnIP.RemoveListener(OnIP);
    }

    /// <summary>
    /// The password form and its buttons are shown by default. When visitor login is open, the form
    /// is hidden and only the one-login button is shown. OnClickOneLogin is attached only in that
    /// visitor case.
    /// </summary>
    private void RegisterButton()
    {
        m_Ctrl.mBtnLogin.onClick.AddListener(OnClickCdkeyPasswordLogin);
        m_Ctrl.mBtnRegister.onClick.AddListener(delegate ()
        {
            return;
        });
        m_Ctrl.mBtnChange.onClick.AddListener(delegate ()
        {
            return;
        });

        m_Ctrl.mBtnOneLogin.SetActiveEx(false);
        m_Ctrl.mAccount.SetActive(true);
        m_Ctrl.mPassword.SetActive(true);
        m_Ctrl.mBtnLogin.SetActiveEx(true);
        m_Ctrl.mBtnChange.SetActiveEx(true);
        m_Ctrl.mBtnRegister.SetActiveEx(true);
        if (Common.isOpenVisitorLogin())
        {
            m_Ctrl.mBtnLogin.SetActiveEx(false);
            m_Ctrl.mAccount.SetActive(false);
            m_Ctrl.mPassword.SetActive(false);
            m_Ctrl.mBtnRegister.SetActiveEx(false);
            m_Ctrl.mBtnChange.SetActiveEx(false);
            m_Ctrl.mBtnOneLogin.SetActiveEx(true);
            m_Ctrl.mBtnOneLogin.onClick.AddListener(OnClickOneLogin);
        }

    }

    /// <summary>
    /// The account and the password must each be 5 to 12 characters, inclusive. For example, "abcd"
    /// (4) is rejected and "abcde" (5) is accepted.
    /// </summary>
    public void OnClickCdkeyPasswordLogin()
    {
        if (m_Ctrl.mInputAccount.text.Length > 12 || m_Ctrl.mInputAccount.text.Length < 5)
        {

            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32608) + LanguageUtil.GetLanguageMsgByID(32613), true);
            return;
        }
        if (m_Ctrl.mInputPassword.text.Length > 12 || m_Ctrl.mInputPassword.text.Length < 5)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32609) + LanguageUtil.GetLanguageMsgByID(32613), true);
            return;
        }
        // The login type, Role fields and saved credentials are all written before the request
        // goes out. They persist even if the server rejects the login.
        LocalStore.SetIntValue(LocalName.LastLoginType, (int)LoginType.LastLoginCdkeyPassword);
        Role.account = (m_Ctrl.mInputAccount.text);
        Role.password = (m_Ctrl.mInputPassword.text);

        // 本地保存数据
        LocalStore.SetStringValue(LocalName.LastPassword, Role.password);
        LocalStore.SetStringValue(LocalName.LastCdkey, Role.account);
        // The second argument is false here and true on the visitor path. OnResult handles the
        // reply for both.
        AccountNetManager.Instance.SendAccountLogin(OnResult, false);
        // ID comes from the last OnIP event. If no route event has arrived, ID is 0, which
        // InitScreen reads back as "no saved route".
        LocalStore.SetIntValue(LocalName.ServerRoad, ID);
    }

    /// <summary>
    /// Visitor login uses the device's unique identifier as the account and a fixed password.
    /// Unlike the password path, it saves no account or password locally.
    /// </summary>
    public void OnClickOneLogin()
    {
        LocalStore.SetIntValue(LocalName.LastLoginType, (int)LoginType.OneLogin);
        Role.account = (SystemInfo.deviceUniqueIdentifier);
        Role.password = ("visitor");
        AccountNetManager.Instance.SendAccountLogin(OnResult, true);
        LocalStore.SetIntValue(LocalName.ServerRoad, ID);
    }

    int ID;

    /// <summary>
    /// Records the route id and clears the selection on every recycled row and on the separate
    /// last-route row. The casts rely on cellScreenBase having been set to
    /// UISubAccountLoginLineScreen.
    /// </summary>
    private void OnIP(int id)
    {

        ID = id;
        foreach (SubScreenBase item in m_Ctrl.reuseLayout.subScreenList)
        {
            (item as UISubAccountLoginLineScreen).SetSelect(false);
        }
        if (null != accountLoginLineScreen)
        {
            accountLoginLineScreen.SetSelect(false);
        }

    }

    /// <summary>
    /// When success is false, a generic failure message is shown. Otherwise response.result chooses
    /// the message, and codes 3 and 5 share one. Any code not listed shows nothing.
    /// </summary>
    private void OnResult(bool success,System_LoginAcccount.response response)
    {
        if (success)
        {
            switch (response.result)
            {
                case 1:
                    // On result 1 the area list is stored and the game node is taken from
                    // areaList[0].serverList[0]. The reply must therefore contain at least one
                    // area that has at least one server.
                    Singleton<LoginLogic>.Instance.UpdateAreaList(response.areaList);
                    Role.gameServerNode = (response.areaList[0].serverList[0].gameNode);
                    UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71081));
                    SingletonMono<GameUIManager>.Instance.CloseUI<UIAccountLoginInfoScreen>();
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISvrPanelScreen>();
                    break;

                case 2:
                    UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71088));
                    break;

                case 3:
                    UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71090));
                    break;
                case 4:
                    UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71089));
                    break;

                case 5:
                    UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71090));
                    break;

                case 6:
                    UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71091));
                    break;
                case 7:
                    UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71092));
                    break;
                case 8:
                    UITool.ShowTipMsgBox("your account is locked");
                    break;
                default:
                    break;
            }
        }
        else
        {
            UITool.ShowTipMsgBox(LanguageUtil.GetLanguageMsgByID(71093));
        }
    }

    /// <summary>
    /// PhoneLogin sends without any checks. GetPhoneLoginCode sends only when Role.account is null
    /// or empty, and GetPhoneStatus only when it is not. Their callbacks have empty bodies, so
    /// replies have no effect on this screen.
    /// </summary>
    public void PhoneLogin()
    {
        AccountNetManager.Instance.SendPhoneLogin(OnPhoneLoginResult);
    }

    private void OnPhoneLoginResult(bool result,System_LoginPhone.response response)
    {
    }

    public void GetPhoneLoginCode()
    {
        if (string.IsNullOrEmpty(Role.account))
        {
            AccountNetManager.Instance.SendGetPhoneLoginCode(OnGetPhoneLoginCodeResult);
        }
    }

    private void OnGetPhoneLoginCodeResult(bool result,System_GetLoginPhoneCode.response response)
    {
    }


    public void GetPhoneStatus()
    {
        if (!string.IsNullOrEmpty(Role.account))
        {
            AccountNetManager.Instance.SendGetPhoneLoginCodeStatus(OnGetPhoneStatusResult);
        }
    }

    private void OnGetPhoneStatusResult(bool result,System_GetLoginPhoneCodeStatus.response response)
    {
    }
}
