/*
 * Runs the switch-role scene state. On entry it closes the battle, game, login, resident and
 * system UI groups, shows a loading screen and tears down the running game through ReleaseGame.
 * The requested role id then picks the path. A role already in Role.hadLoginRid is switched
 * locally by UpdateSwitchRole and SceneSwitchMgr. Any other id becomes Role.curLoginRid and is
 * sent to the server as a login request. UpdateSwitchRole rebuilds the target role's list of other
 * logged-in roles, then replays one pending notification through UpdateSwitchRoleUI.
 */
using System.Collections.Generic;
using UnityEngine;
public class SwitchRole : IState
{
    SwitchRoleData param = null;
    private Scheduler m_Scheduler = null;

    public int GetStateId
    {
        get
        {
            return (int)SceneState.SwitchRole;
        }
    }

    public void OnEnter(StateEvent data)
    {
        param = data as SwitchRoleData;
        Debug.Log("SwitchRole OnEnter");
        SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Battle, EUIType.Game, EUIType.Login, EUIType.Resident, EUIType.System);
        loginGame(data);
    }

    private void loginGame(StateEvent data)
    {
        Debug.Log("loginGame!!!!");
        SingletonMono<GameUIManager>.Instance.OpenUI<UILoadingScreen>(new UILoadingScreenParam(LanguageUtil.GetLanguageMsgByID(71072)), false);
        param = data as SwitchRoleData;
        ReleaseGame();
        // A role still marked OUT_BATTLE first sends the battle play-over message, with 0 as its
        // argument.
        if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            ClientSendProtocolMsg.SendBattleBattlePlayOver(0L);
        }
        
        if(Role.hadLoginRid.ContainsKey(param.loginRid))
        {// 切换已经登入过的角色
            // The AOI helper is cleared for the role being left, so this must run before
            // UpdateSwitchRole overwrites Role.curLoginRid.
            SingletonTemplate<AOIHandler>.Instance.ClearHandleHelper(Role.curLoginRid);
            UpdateSwitchRole(param.loginRid);
            SingletonTemplate<SceneSwitchMgr>.Instance.SwitchGame();
        }
        else
        {
            // curLoginRid is set before the login request is sent with it.
            Role.curLoginRid = param.loginRid;
            SingletonTemplate<AccountNetManager>.Instance.SendRoleLoginGame(Role.curLoginRid);
        }
    }

    // 更新切换角色时副本中其他玩家信息
    public void UpdateSwitchRole(long rid)
    {
        // Every other logged-in role is sorted by map. One on the target's map is kept in the
        // target's otherRoles. One on a different map is dropped, its script is unloaded and its
        // GameObject goes back to the GoManager pool under ROLE_NORMAL_PREFAB. Example: target on
        // map 3, role A on 3 and role B on 5 leaves only A in otherRoles.
        Role role = MultiDataMgr<Role>.GetEx(rid);
        foreach (KeyValuePair<long, bool> kvp in Role.hadLoginRid)
        {
            if (kvp.Key != rid)
            {
                Role otherRoleState = MultiDataMgr<Role>.GetEx(kvp.Key);
                if (otherRoleState.roleAttr.map == role.roleAttr.map)
                {
                    role.otherRoles[kvp.Key] = otherRoleState;
                }
                else
                {
                    role.otherRoles.Remove(kvp.Key);
                    if (Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.ContainsKey(kvp.Key))
                    {
                        Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps[kvp.Key].UnLoad();
                        Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.Remove(kvp.Key);
                    }
                    if (Singleton<MainLogic>.Instance.m_OtherRoleGoMaps.ContainsKey(kvp.Key))
                    {
                        Singleton<GoManager>.Instance.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, Singleton<MainLogic>.Instance.m_OtherRoleGoMaps[kvp.Key]);
                        Singleton<MainLogic>.Instance.m_OtherRoleGoMaps.Remove(kvp.Key);
                    }
                }
            }
        }
        // curLoginRid changes only after the other roles are sorted; then any pending notification
        // is replayed.
        Role.curLoginRid = rid;
        UpdateSwitchRoleUI();
    }

    private void UpdateSwitchRoleUI()
    {
        Role role = Singleton<Role>.Instance;
        // A pending notifyType is shown, reset and the method returns, so a pending notifyOperate
        // waits for a later call.
        if (role.notifyType != 0)
        {
            MessageRouteArg arg = new MessageRouteArg();
            arg.notifyType = role.notifyType;
            arg.notifyArg = role.notifyArg;
            SingletonTemplate<GameMainHandler>.Instance.OnSystemNotifyRequest(arg);
            role.notifyType = 0;
            role.notifyArg = null;
            return;
        }
        // Team notifications are forwarded with the stored result and team infos; role.result
        // itself is not reset.
        if(role.notifyOperate != 0)
        {
            MessageRouteArg arg = new MessageRouteArg();
            arg.notifyOperate = role.notifyOperate;
            arg.result = role.result;
            arg.teamInfos = role.notifyTeamInfos;
            SingletonTemplate<GameMainHandler>.Instance.TeamNotifyRequest(arg);
            role.notifyOperate = 0;
            role.notifyTeamInfos = null;
        }
    }

    public void ReleaseGame()
    {
        // Map and main logic are cleared, coroutines of the EWorkType.Geming group are stopped,
        // and the character download flags are dropped before the character asset bundles are
        // forced free.
        Singleton<MapLogic>.Instance.Clear();
        Singleton<MainLogic>.Instance.Clear();
        SingletonMono<CoroutineMgr>.Instance.ClearCoroutines(EWorkType.Geming);

        Singleton<AssetBundleMgr>.Instance.m_DownLoadCharFlag.Clear();
        Singleton<AssetBundleMgr>.Instance.MandatoryFreeCharAssetBundle();
    }

    public void ReleaseBattle()
    {
        SingletonTemplate<BattleScene>.Instance.Reset();
    }

    public void OnExecute(StateEvent data)
    {

    }

    public void OnExit(StateEvent data)
    {

    }

    MapLogic m_MapLogic = Singleton<MapLogic>.Instance;
    GoManager m_GoManager = Singleton<GoManager>.Instance;
    MainLogic mainLogic = Singleton<MainLogic>.Instance;

}
