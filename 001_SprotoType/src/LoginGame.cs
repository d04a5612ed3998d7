/*
 * Moves a selected role into the game. On entry it registers network handlers and a login-ok
 * listener. A role whose id is not yet in Role.hadLoginRid sends a fresh login request. A role
 * that has already logged in replays the completion and login steps locally, refreshes the other
 * roles and asks for battle data. When the main role has a position, the main role object is
 * created once and the state machine switches to Gaming. OnExit removes the handlers registered on
 * entry.
 */
using UnityEngine;
using SprotoType;

public class LoginGame : IState
{
    MapLogic m_MapLogic = Singleton<MapLogic>.Instance;
    GoManager m_GoManager = Singleton<GoManager>.Instance;
    MainLogic mainLogic = Singleton<MainLogic>.Instance;

    public int GetStateId
    {
        get
        {
            return (int)SceneState.LoginGame;
        }
    }
    public void OnEnter(StateEvent data)
    {
        Debug.Log("LoginGame OnEnter");
        MessageRoute.Reg(typeof(Role_LoginComplete.request), RoleLoginCompleteResponse);
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);

        EventManager.OnRoleLoginOk.AddEventListener(OnRoleLoginOk);

        // Role.hadLoginRid tells a first login apart from a reconnect of a role that was already
        // logged in.
        if (!Role.hadLoginRid.ContainsKey(Role.curLoginRid))
        {
            LoginRole();

        }
        else
        {
            //已经登录了的话，我们需要重新获取信息， 从服务器获取重连状态下的推送信息
            MessageRouteArg arg = new MessageRouteArg();
            arg.rid = Role.curLoginRid;
            arg.isMainRole = true;
            RoleLoginCompleteResponse(arg);
            RoleLoginResponse(arg);

            // Each known other role is pushed back into the AOI handler.
            foreach (var role in Singleton<Role>.Instance.otherRoles)
            {
                SingletonTemplate<AOIHandler>.Instance.UpdateOtherRole(role.Key, Singleton<Role>.Instance, false);
            }

            ClientSendProtocolMsg.SendBattleAllInfo(Role.curLoginRid);
        }
    }

    public void RoleInfoResponseLocal(MessageRouteArg arg)
    {
    }

    public void RoleInfoResponse(MessageRouteArg arg)
    {
        if (arg == null) return;

        if (!arg.isMainRole) return;
    }

    private void CreateMainRole()
    {
        // The role prefab comes from the object pool and is bound to the Role singleton before it
        // is placed under the role root.
        mainLogic.m_MainRoleGo = m_GoManager.PopGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, m_GoManager.PopRoleCallback, "Role");

        mainLogic.m_MainRoleScript = mainLogic.m_MainRoleGo.GetComponent<RoleNormalEvent>();

        mainLogic.m_MainRoleScript.Init(Singleton<Role>.Instance);

        mainLogic.m_MainRoleGo.SetParent(GameObjectMgr.RoleGoRoot.transform);

        SingletonMono<GameMusicMgr>.Instance.PlayMapBGM(true);
    }

    /// <summary>
    /// Ignores events for other role ids, and waits until the role has a position. That position is
    /// cleared at logout.
    /// </summary>
    private void OnRoleLoginOk(long rid)
    {
        if (rid != Role.curLoginRid) return;
        if (Singleton<Role>.Instance.roleAttr.nowPos == null) return;

        // The map and main role object are built only when none exists yet, so repeated logins
        // reuse the existing object.
        if (mainLogic.m_MainRoleGo == null)
        {
            m_MapLogic.InitMapInfo(0, 0, 0);
            CreateMainRole();
        }

        SingletonTemplate<StateMachine>.Instance.ChangeState<Gaming>();
    }

    /// <summary>
    /// Uses the same guards and flow as OnRoleLoginOk. Either one reaching the end switches to
    /// Gaming.
    /// </summary>
    private void RoleLoginResponse(MessageRouteArg arg)
    {

        Debug.Log("logingames RoleLoginResponse");

        if (arg == null || arg.rid != Role.curLoginRid) return;
        if (Singleton<Role>.Instance.roleAttr.nowPos == null) return;

        if (mainLogic.m_MainRoleGo == null)
        {
            m_MapLogic.InitMapInfo(0, 0, 0);
            CreateMainRole();
        }

        SingletonTemplate<StateMachine>.Instance.ChangeState<Gaming>();
    }

    private void RoleLoginCompleteResponse(MessageRouteArg arg)
    {
        // Recording the id here makes the next entry to this state take the reconnect path.
        Role.hadLoginRid[Role.curLoginRid] = true;
        Singleton<Role>.Instance.loginOk = true;
        ClientSendProtocolMsg.SendSystemHeart(Role.curLoginRid);
        // The heartbeat is sent once immediately, and a HeartEvent instance is created.
        SingletonMono<HeartEvent>.CreateInstance();
    }

    /// <summary>
    /// 请求发送角色登录
    /// </summary>
    public void LoginRole()
    {
        Role role = Singleton<Role>.Instance;
        role.loginOk = false;
        role.logoutFlag = false;
        // A role id of zero or below is filled from the current login id before the request is
        // sent.
        if (role.roleAttr.rid <= 0)
            role.roleAttr.rid = Role.curLoginRid;
        ClientSendProtocolMsg.SendRoleLogin(Role.curLoginRid);
        Singleton<RoleLogic>.Instance.OnRoleLogin();
    }

    public void OnExecute(StateEvent data)
    {
    }

    public void OnExit(StateEvent data)
    {
        // Unregistering ensures the login handlers and listener no longer fire after leaving this
        // state.
        MessageRoute.UnReg(typeof(Role_LoginComplete.request), RoleLoginCompleteResponse);
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        EventManager.OnRoleLoginOk.RemoveListener(OnRoleLoginOk);
    }
}
