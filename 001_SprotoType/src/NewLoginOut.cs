/*
 * Runs the logout state of the state machine, whose GetStateId returns 13. On entering, it closes
 * the game, battle and resident UI layers. The LoginOutParam passed in then chooses a full logout
 * of every role or a logout of only the current role, and cached chat data is recycled afterwards.
 * The full path clears all login state, remembers the account and switches to the login scene. The
 * single path waits one second behind a loading screen, removes only the current role id from
 * hadLoginRid, and reopens role selection.
 */
using System.Collections.Generic;

/// <summary>
/// 注销类
/// </summary>
public class NewLoginOut :  IState
{
    public int GetStateId
    {
        get
        {
            return 13;
        }
    }

    private  LoginOutParam param;

    public void OnEnter(StateEvent data)
    {
        //强制到登录界面
        UnityEngine.Debug.Log("LoginOut OnEnter");
        //清除UI界面
        SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Game, EUIType.Battle,EUIType.Resident);
        // data must be a LoginOutParam. The as-cast yields null for any other type, and reading
        // isLoginOutAll on the next line would then throw a NullReferenceException.
        param = data as LoginOutParam;
        LoginOutHandler(param.isLoginOutAll);
        //回收所有聊天信息
        SingletonTemplate<NetDataManager>.Instance.recyleAllChatData();
    }

    public void LoginOutHandler(bool isLoginOutAll)
    {
        if (isLoginOutAll)
        {
            //清理掉当前进入的所有角色登录 未加载完成也强行断开（只有每次进入游戏需要执行 其余时候需要保存连接）
            SingletonMono<GameUIManager>.Instance.OpenUI<UILoadingScreen>(new UILoadingScreenParam(LanguageUtil.GetLanguageMsgByID(71066)), false);
            LoginOutAll();
        }
        else
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UILoadingScreen>(new UILoadingScreenParam(LanguageUtil.GetLanguageMsgByID(71067)), false);
            // The single-role teardown runs one second later, behind the loading screen opened
            // above. After LoginOutSingle it closes the loading screen, calls
            // NetDataManager.OnLogin and opens role selection, in that order.
            Scheduler.DaleyScheduler(1f, delegate ()
            {
                LoginOutSingle();
                SingletonMono<GameUIManager>.Instance.CloseUI<UILoadingScreen>();
                SingletonTemplate<NetDataManager>.Instance.OnLogin();
                SingletonMono<GameUIManager>.Instance.OpenUI<UISelectRoleScreen>();
            });
        }
    }

    private void LoginOutSingle()
    {
        Role.Instance.logoutFlag = true;
        Role.Instance.roleAttr.nowPos = null;

        MainLogic.Instance.Clear();    //场景内释放
        GoManager.Instance.Release();  //释放从go池中的资源
        AssetBundleMgr.Instance.Clear();//清理资源包 释放人物模型资源等
        SingletonTemplate<BattleSeqEvent>.DestroyInstance();
        SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.Clear();
        //停止线程
        Singleton<ThreadPoolMgr>.Instance.ExitThreadAndDelSocket();
        // The id is removed and broadcast before curLoginRid is zeroed, so OnRoleLogout listeners
        // still receive the departing role's id rather than 0.
        Role.hadLoginRid.Remove(Role.curLoginRid);
        EventManager.OnRoleLogout.BroadcastMessage(Role.curLoginRid);
        //清理本地管理账号数据包头id
        Role.curLoginRid = 0;
        MessageRoute.Clean();//清理消息侦听 
        SingletonTemplate<GameMainHandler>.DestroyInstance();
        MapLogic.Instance.Clear();
        SingletonTemplate<RoleCharImageMgr>.DestroyInstance();
    }

    private void LoginOutAll()
    {
        SingletonTemplate<AccountNetManager>.Instance.ClearAllLoginRoling();
        // Writes -999999 as the last login type. UISelectRoleItemScreen.OnClickDel compares this
        // key with 5 to choose which delete request to send.
        LocalStore.SetStringValue(LocalName.LastAccount, Role.account);
        LocalStore.SetIntValue(LocalName.LastLoginType, -999999);
        Role.Instance.logoutFlag = true;
        Role.Instance.roleAttr.nowPos = null;
        MainLogic.Instance.Clear();    //场景内释放
        MapLogic.Instance.Clear();     //清理地图
        GoManager.Instance.Release();  //释放从go池中的资源
        AssetBundleMgr.Instance.Clear();//清理资源包 释放人物模型资源等
        SingletonTemplate<MapAtlasManager>.DestroyInstance();
        SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.Clear();

        MessageRoute.Clean();//清理消息侦听 
        SingletonTemplate<GameMainHandler>.DestroyInstance();
        SingletonTemplate<AOIHandler>.DestroyInstance();

        // As in LoginOutSingle, the broadcast comes before curLoginRid is reset to 0, so listeners
        // get the real id. Only after that are hadLoginRid emptied and the login scene entered.
        EventManager.OnRoleLogout.BroadcastMessage(Role.curLoginRid);
        //停止所有线程
        Singleton<ThreadPoolMgr>.Instance.ExitAllThread();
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
