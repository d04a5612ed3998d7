/*
 * Handles logging out. LoginOutParam carries the state's input flag. LoginOut closes the game,
 * battle and resident UI, shows a loading screen, tears down role, map, network and pooled-object
 * state, returns to the login scene, and recycles chat data.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoginOutParam : StateEvent
{
    /// <summary>
    /// 退出账号
    /// </summary>
    public bool isLoginOutAll;
    public LoginOutParam(bool _isLoginOutAll)
    {
        this.isLoginOutAll = _isLoginOutAll;
    }
}

public class LoginOut : IState
{
    LoginOutParam param;
    public int GetStateId
    {
        get
        {
            return (int)SceneState.LoginOut;
        }
    }

    public void OnEnter(StateEvent data)
    {
        Debug.Log("LoginOut OnEnter");

        SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Game, EUIType.Battle, EUIType.Resident);

        // Callers must pass a LoginOutParam, because the flag is read directly from the cast
        // result.
        param = data as LoginOutParam;
        LoginOutHandler(param.isLoginOutAll);

        SingletonTemplate<NetDataManager>.Instance.recyleAllChatData();
    }

    public void LoginOutHandler(bool isLoginOutAll)
    {
        // The loading screen opens before teardown and shows a localized message.
        SingletonMono<GameUIManager>.Instance.OpenUI<UILoadingScreen>(new UILoadingScreenParam(LanguageUtil.GetLanguageMsgByID(71066)));
        LoginOutAll();
    }

    private void LoginOutSingle()
    {
        SingletonTemplate<DownloadManager>.Instance.Release();
        Singleton<Role>.Instance.logoutFlag = true;
        Singleton<Role>.Instance.roleAttr.nowPos = null;
        Singleton<MainLogic>.Instance.Clear();
        Singleton<GoManager>.Instance.Release();
        Singleton<AssetBundleMgr>.Instance.Clear();
        SingletonTemplate<BattleSeqEvent>.DestroyInstance();
        SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.Clear();
        Singleton<ThreadPoolMgr>.Instance.ExitThreadAndDelSocket();
        // Only the current role id is forgotten, so other logged-in ids keep their reconnect
        // status.
        Role.hadLoginRid.Remove(Role.curLoginRid);
        EventManager.OnRoleLogout.BroadcastMessage(Role.curLoginRid);
        Role.curLoginRid = 0;
        MessageRoute.Clean();
        SingletonTemplate<GameMainHandler>.DestroyInstance();
        Singleton<MapLogic>.Instance.Clear();
        SingletonTemplate<RoleCharImageMgr>.DestroyInstance();
    }

    private void LoginOutAll()
    {
        SingletonTemplate<DownloadManager>.Instance.Release();
        SingletonTemplate<AccountNetManager>.Instance.ClearAllLoginRoling();
        // The account is saved so it can be restored on the next login. The login type is written
        // as a fixed marker value.
        LocalStore.SetStringValue(LocalName.LastAccount, Role.account);
        LocalStore.SetIntValue(LocalName.LastLoginType, -999999);

        Singleton<Role>.Instance.logoutFlag = true;
        // Clearing the position makes the LoginGame handlers return early until a new position
        // arrives.
        Singleton<Role>.Instance.roleAttr.nowPos = null;
        Singleton<MainLogic>.Instance.Clear();
        Singleton<MapLogic>.Instance.Clear();
        Singleton<GoManager>.Instance.Release();
        Singleton<AssetBundleMgr>.Instance.Clear();
        SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.Clear();
        SingletonTemplate<MapAtlasManager>.DestroyInstance();
        MessageRoute.Clean();
        SingletonTemplate<GameMainHandler>.DestroyInstance();
        SingletonTemplate<AOIHandler>.DestroyInstance();
        // The logout is broadcast before Role.curLoginRid is reset, so listeners still receive the
        // departing id.
        EventManager.OnRoleLogout.BroadcastMessage(Role.curLoginRid);
        Singleton<ThreadPoolMgr>.Instance.ExitAllThread();
        // Clearing every id sends all later logins down the fresh-login path in LoginGame.
        Role.hadLoginRid.Clear();
        Role.curLoginRid = 0;
        SingletonTemplate<SceneSwitchMgr>.Instance.SwitchLogin();
        SingletonMono<HeartEvent>.DestroyInstance();
        SingletonTemplate<RoleCharImageMgr>.DestroyInstance();
    }

    public void OnExecute(StateEvent data)
    {
    }
    public void OnExit(StateEvent data)
    {
    }
}
