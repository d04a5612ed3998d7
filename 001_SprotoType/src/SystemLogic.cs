/*
 * Handlers for system messages. For the logged-in role only, the heartbeat syncs server time into
 * Role and TimeUtil, measures network delay, updates MessageDispatch timing and repeats a tip
 * while the server's MD5 version differs from the local config. A kick stops all role threads and
 * shows a confirm box; its callback broadcasts OnREPLACE and switches the state machine to
 * LoginOut. The other handlers copy fields into a MessageRouteArg.
 */
using UnityEngine;
using SprotoType;

public class SystemLogic
{
    /// <summary>
    /// 0 means no tip is scheduled. Any other value is the server time from which a version
    /// mismatch tip may show.
    /// </summary>
    public static long MD5TipTime = 0;
    public MessageRouteArg OnSystemHeartResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        // Heartbeats for any role other than the current login role are ignored, so only that role
        // drives server time.
        if (rid != Role.curLoginRid)
        {
            return null;
        }
        System_Heart.response rst = _req as System_Heart.response;
        Role.serverTime = rst.serverTime;
        // Delays the tip by 10 server time units. For example, serverTime 1000 sets 1010, so the
        // check below stays false until serverTime reaches 1010.
        if (MD5TipTime == 0)
            MD5TipTime = rst.serverTime + 10;
        SingletonTemplate<TimeUtil>.Instance.UpdateServerTime(rst.serverTime);

        // Delay is milliseconds since startup minus the response's clientTime, which is only
        // meaningful if clientTime came from the same clock.
        long curTime = (long)(Time.realtimeSinceStartup * 1000);
        Singleton<Role>.Instance.netDelay = curTime - rst.clientTime;

        MessageDispatch.responseTime = TimeUtil.GetUnixTime();
        MessageDispatch.requestTime = MessageDispatch.responseTime;

        MessageDispatch.isResponse = true;

        long md5_version = Common.m_Configs.GetConfig().MD5Version;
        // Needs a positive server version that differs from the local MD5Version, and the delay
        // must have passed. Resetting to 0 makes the next heartbeat schedule the tip again 10
        // units later, so it repeats while the mismatch lasts.
        if(rst.HasMD5Version && rst.MD5Version > 0 && md5_version != rst.MD5Version
            && MD5TipTime > 0 && rst.serverTime - MD5TipTime >= 0)
        {
            MD5TipTime = 0;
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000119), true);
        }
        return null;
    }

    public MessageRouteArg OnLoginAuthResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        System_LoginAuth.response rst = _req as System_LoginAuth.response;
        MessageRouteArg route = new MessageRouteArg();
        route.loginType = rst.loginType;
        route.nickName = rst.nickName;
        route.openId = rst.openId;
        return route;
    }

    public MessageRouteArg OnDeleteRoleResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        System_DeleteRole.response rst = _req as System_DeleteRole.response;

        MessageRouteArg route = new MessageRouteArg();
        route.rid = rst.rid;
        route.gameNode = rst.gameNode;
        route.errorNo = rst.errorNo;
        return route;
    }

    public MessageRouteArg OnSystemKickConnectResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        System_KickConnect.request rst = _req as System_KickConnect.request;
        // Each listed reason stops all role threads and opens a confirm box with its own message
        // ID, all using OnKickCallback; an unlisted reason opens nothing.
        switch ((KickReson)rst.reason)
        {
            case KickReson.REPLACE:
                Singleton<ThreadPoolMgr>.Instance.ExitAllRoleThread();
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(31152), OnKickCallback, false));
                break;
            case KickReson.HEART_TIMEOUT:
                Singleton<ThreadPoolMgr>.Instance.ExitAllRoleThread();
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(31151), OnKickCallback, false));
                break;
            case KickReson.SERVER_CLOSE:
                Singleton<ThreadPoolMgr>.Instance.ExitAllRoleThread();
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(31153), OnKickCallback, false));
                break;
            case KickReson.LOGIN_MAX:
                Singleton<ThreadPoolMgr>.Instance.ExitAllRoleThread();
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(40000000105), OnKickCallback, false));
                break;
            case KickReson.OFFLINE:
                Singleton<ThreadPoolMgr>.Instance.ExitAllRoleThread();
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(40000000151), OnKickCallback, false));
                break;
        }
        // Broadcasts for any positive reason, including reasons the switch does not list.
        if(rst.reason > 0)
        EventManager.OnSystemKickConnect.BroadcastMessage();
        return null;
    }

    public MessageRouteArg OnSystemWeatherResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        return null;
    }

    void OnKickCallback(EResult result)
    {
        // Runs whatever the box result: OnREPLACE listeners are told first, then the state machine
        // moves to LoginOut.
        EventManager.OnREPLACE.BroadcastMessage();
        SingletonTemplate<StateMachine>.Instance.ChangeState<LoginOut>(new LoginOutParam(true));
    }

    public MessageRouteArg OnSystemCommonNotifyResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        System_CommonNotify.request rst = _req as System_CommonNotify.request;

        MessageRouteArg route = new MessageRouteArg();
        route.notifyArg = rst.notifyArg;
        route.notifyType = rst.notifyType;

        // Notices for a role other than the current login role are also stored on that role's own
        // data; the route is returned in both cases.
        if(Role.curLoginRid != rid)
        {
            Role role = MultiDataMgr<Role>.GetEx(rid);
            role.notifyType = route.notifyType;
            role.notifyArg = route.notifyArg;
        }

        return route;
    }
}
