/*
 * Routes decoded server messages to client-side handling. Each public static method takes a
 * SprotoTypeBase message and a long rid and returns a MessageRouteArg. Some handlers pass both
 * arguments to a feature logic singleton held in the static fields and return its result. The rest
 * cast the message to its concrete protocol type and then do one of four things: broadcast it
 * through EventManager, show a rolling tip looked up by language ID, open a UI screen, or send a
 * reply. Many handlers first compare rid with Role.curLoginRid and drop messages meant for any
 * other role, and every handler that does not delegate returns null.
 */
using Sproto;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;

//接收服务器协议处理
public class ClientReceiveProtocolMsg
{
	/// <summary>
	/// The logic singletons are read once, when this class's static fields are initialized, and
	/// every handler reuses them after that. Delegating handlers pass the message and rid through
	/// unchanged and return the logic method's MessageRouteArg, so a non-null route argument can
	/// only come from those handlers.
	/// </summary>
	static ThreadPoolMgr m_ThreadPoolMgr = Singleton<ThreadPoolMgr>.Instance;
    /// <summary>
    /// Besides role state, RoleLogic receives the PvP, transfer, navigation, upload, download,
    /// bank, blacklist, warp and pet box handlers below.
    /// </summary>
    static RoleLogic m_RoleLogic = Singleton<RoleLogic>.Instance;
    static LoginLogic m_LoginLogic = Singleton<LoginLogic>.Instance;
    /// <summary>
    /// BattleLogic receives every handler in the battle region, including watch interruption, watch
    /// count and battle server close.
    /// </summary>
    static BattleLogic m_BattleLogic = Singleton<BattleLogic>.Instance;
    /// <summary>
    /// Besides the rank region, RankLogic receives the activity rank, random dungeon, video and
    /// rank request messages grouped under the dungeon region.
    /// </summary>
    static RankLogic m_RankLogic = Singleton<RankLogic>.Instance;
    static TaskLogic m_TaskLogic = Singleton<TaskLogic>.Instance;
    /// <summary>
    /// ItemLogic handles the old depot paging, gem inlay and removal, smelting and item info. Most
    /// newer depot and item responses skip it and are broadcast directly.
    /// </summary>
    static ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
    /// <summary>
    /// PetLogic covers pet info, old depot paging, reheating, star raising and dropping. Most newer
    /// pet responses skip it and are broadcast from here.
    /// </summary>
    static PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    static TeamLogic m_TeamLogic = Singleton<TeamLogic>.Instance;
    static ChatLogic m_ChatLogic = Singleton<ChatLogic>.Instance;
    static EmailLogic m_EmailLogic = Singleton<EmailLogic>.Instance;
    static FriendLogic m_FriendLogic = Singleton<FriendLogic>.Instance;
    static GuildLogic m_GuildLogic = Singleton<GuildLogic>.Instance;
    static SystemLogic m_SystemLogic = Singleton<SystemLogic>.Instance;
    /// <summary>
    /// DungeoLogic receives only the dungeon finish and reward messages from the activity region.
    /// </summary>
    static DungeoLogic m_DungeoLogic = Singleton<DungeoLogic>.Instance;
    static ShopLogic m_ShopLogic = Singleton<ShopLogic>.Instance;
    static PartnerLogic m_PartnerLogic = Singleton<PartnerLogic>.Instance;

    #region 角色相关

    /// <summary>
    /// When roleAttr is absent the push is skipped entirely, so neither the AOI handler nor the
    /// OnUpdateRoleInfo listeners see it. Otherwise the request is applied through a fresh
    /// AOIHandleHelper and then announced.
    /// </summary>
    public static MessageRouteArg OnRoleInfoListResponse(SprotoTypeBase _req, long rid)
    {
        // The cast assumes the router passes a Role_RoleInfoList.request. The same object goes to
        // the helper, and its roleAttr goes to the listeners.
        Role_RoleInfoList.request request = _req as Role_RoleInfoList.request;
        if (!request.HasRoleAttr) return null;

        // A new helper is built for every message from the rid and the whole request, so no helper
        // state carries over between pushes.
        var handle = new AOIHandleHelper(rid, request);
        // The helper is registered with the shared AOIHandler before HandleRoleData runs on it, so
        // the handler already holds the helper while its role data is applied.
        SingletonTemplate<AOIHandler>.Instance.AddHandleHelper(handle);
        handle.HandleRoleData();

        // The broadcast comes after HandleRoleData, so listeners receive roleAttr only once the
        // helper has processed the same request.
        EventManager.OnUpdateRoleInfo.BroadcastMessage(request.roleAttr);

        return null;
    }

    public static MessageRouteArg OnRoleLoginCompleteResponse(SprotoTypeBase _resp, long rid)
    {
        // Login completion is left entirely to RoleLogic. Its MessageRouteArg goes back to the
        // router unchanged and may be non-null, unlike the result of the broadcasting handlers.
        return m_RoleLogic.OnRoleLoginCompleteResponse(_resp, rid);
    }

    public static MessageRouteArg OnRoleCreateResponse(SprotoTypeBase _resp, long rid)
    {
        // Role creation results go to RoleLogic with the rid unchanged, and its return value is
        // passed back as is.
        return m_RoleLogic.OnRoleCreateResponse(_resp, rid);
    }

    // 角色状态反馈
    public static MessageRouteArg OnRoleLoginResponse(SprotoTypeBase _resp, long rid)
    {
        // Writes a Unity console line for every login response before RoleLogic handles it. This
        // is the only role handler that logs.
        Debug.Log("OnRoleLoginResponse");
        return m_RoleLogic.OnRoleLoginResponse(_resp, rid);
    }
    //角色属性反馈
    public static MessageRouteArg OnRoleInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Role attribute updates are handled by RoleLogic. This wrapper does no rid filtering of
        // its own.
        return m_RoleLogic.OnRoleInfoResponse(_req, rid);
    }

    //组队战斗自动战斗反馈
    public static MessageRouteArg OnRoleLoopBattleFlg(SprotoTypeBase _req, long rid)
    {
        // The team auto-battle flag message is left to RoleLogic, which also decides the returned
        // route argument.
        return m_RoleLogic.OnRoleLoopBattleFlg(_req, rid);
    }

    public static MessageRouteArg OnRoleHideMode(SprotoTypeBase _req, long rid)
    {
        // Hide mode changes go to RoleLogic. SendRealHideMode further down broadcasts a separate
        // NewRole_RealHideMode response itself.
        return m_RoleLogic.OnRoleHideMode(_req, rid);
    }
    #endregion

    #region 登陆相关
    // 服务器列表
    public static MessageRouteArg OnServerListResponse(SprotoTypeBase _resp, long rid)
    {
        // Unlike the other delegating handlers, this one discards the LoginLogic result and always
        // returns null.
        m_LoginLogic.OnServerListResponse(_resp, rid);
        return null;
    }

    #endregion

    #region 聊天相关

    public static MessageRouteArg OnTeamTeamNotify(SprotoTypeBase _req, long rid)
    {
        // Only logs that the notice arrived. Neither the message body nor rid is read.
        Debug.Log(" OnTeamTeamNotify " );
        return null;
    }

    #endregion

    #region PVP对战

    public static MessageRouteArg OnBattlePvPRequest(SprotoTypeBase _resp, long rid)
    {
        // PvP battle requests go to RoleLogic rather than BattleLogic.
        return m_RoleLogic.OnBattlePvPRequest(_resp, rid);
    }

    #endregion

    #region 传送相关

    public static MessageRouteArg OnRequestNavigateResponse(SprotoTypeBase _resp, long rid)
    {
        // Navigation results are handled by RoleLogic, with no rid check here.
        return m_RoleLogic.OnRequestNavigateResponse(_resp, rid);
    }
    public static MessageRouteArg OnRequestDigNavigateResponse(SprotoTypeBase _resp, long rid)
    {
        // The dig-navigation variant goes to its own RoleLogic method, separate from the plain
        // navigation response.
        return m_RoleLogic.OnRequestDigNavigateResponse(_resp, rid);
    }
    public static MessageRouteArg OnTransBeginNotifyResponse(SprotoTypeBase _resp, long rid)
    {
        // The transfer start notice is passed to RoleLogic, which handles the transfer-related
        // messages in this region.
        return m_RoleLogic.OnTransBeginNotifyResponse(_resp, rid);
    }
    public static MessageRouteArg OnTransOverNotifyResponse(SprotoTypeBase _resp, long rid)
    {
        // The transfer finish notice is the counterpart of the begin notice above and is also
        // handled by RoleLogic.
        return m_RoleLogic.OnTransOverNotifyResponse(_resp, rid);
    }
    public static MessageRouteArg OnSuspendTransResponse(SprotoTypeBase _resp, long rid)
    {
        // A suspended transfer is reported to RoleLogic, which returns the route argument.
        return m_RoleLogic.OnSuspendTransResponse(_resp, rid);
    }

    public static MessageRouteArg OnNewUploadResponse(SprotoTypeBase _resp, long rid)
    {
        // Upload responses in the transfer region are handled by RoleLogic.
        return m_RoleLogic.OnNewUploadResponse(_resp, rid);
    }

    public static MessageRouteArg OnNewDownloadResponse(SprotoTypeBase _resp, long rid)
    {
        // Download responses go to RoleLogic, the same as their upload counterpart.
        return m_RoleLogic.OnNewDownloadResponse(_resp, rid);
    }

    public static MessageRouteArg OnLockTransResponse(SprotoTypeBase _resp, long rid)
    {
        // Transfer lock responses are handled by RoleLogic.
        return m_RoleLogic.OnLockTransResponse(_resp, rid);
    }

    #endregion

    public static MessageRouteArg OnSyncSliceChatRequest(SprotoTypeBase _req, long rid)
    {
        // Slice chat sync requests go to RoleLogic, not ChatLogic.
        return m_RoleLogic.OnSyncSliceChatRequest(_req, rid);
    }

    public static MessageRouteArg OnGetRoleDetailResponse(SprotoTypeBase _resp, long rid)
    {
        // Role detail lookups are handled by RoleLogic with the rid they arrived for.
        return m_RoleLogic.OnGetRoleDetailResponse(_resp, rid);
    }

    public static MessageRouteArg OnGetAllTransInfoResponse(SprotoTypeBase _resp, long rid)
    {
        // The full transfer info list is passed to RoleLogic.
        return m_RoleLogic.OnGetAllTransInfoResponse(_resp, rid);
    }

    public static MessageRouteArg RoleExitResponse(SprotoTypeBase _resp, long rid)
    {
        // Role exit responses go to RoleLogic, which decides the route argument.
        return m_RoleLogic.RoleExitResponse(_resp, rid);
    }

    public static MessageRouteArg ItemBookResponse(SprotoTypeBase _resp, long rid)
    {
        // Item book responses from the role protocol are handled by RoleLogic. OnComposeResponse
        // further down broadcasts the Item_ItemBook response type directly.
        return m_RoleLogic.ItemBookResponse(_resp, rid);
    }

    public static MessageRouteArg LuckDrawResponse(SprotoTypeBase _resp, long rid)
    {
        // Lucky draw results are handled by RoleLogic.
        return m_RoleLogic.LuckDrawResponse(_resp, rid);
    }

    public static MessageRouteArg QuestionEveryDayResponse(SprotoTypeBase _resp, long rid)
    {
        // Daily question responses are handled by RoleLogic.
        return m_RoleLogic.QuestionEveryDayResponse(_resp, rid);
    }

    public static MessageRouteArg NewEmailInfoResponse(SprotoTypeBase _resp, long rid)
    {
        // New mail info skips EmailLogic. The response and the rid both go to the OnMail event, so
        // listeners receive the rid next to the payload and can filter on it themselves.
        Email_NewEmailInfo.response response = _resp as Email_NewEmailInfo.response;
        EventManager.OnMail.BroadcastMessage(response, rid);
        return null;
    }

    public static MessageRouteArg RoleSwitchInfo(SprotoTypeBase _resp, long rid)
    {
        // Role switch info responses go to RoleLogic. RoleSwitchInfoRequest below handles the
        // pushed request form of the same topic.
        return m_RoleLogic.RoleSwitchInfo(_resp, rid);
    }
    public static MessageRouteArg OnSendBlackListRequest(SprotoTypeBase _resp, long rid)
    {
        // Blacklist pushes are handled by RoleLogic.
        return m_RoleLogic.OnSendBlackListRequest(_resp, rid);
    }
    public static MessageRouteArg OnRoleWarpResponse(SprotoTypeBase _resp, long rid)
    {
        // Warp responses are handled by RoleLogic.
        return m_RoleLogic.OnRoleWarpResponse(_resp, rid);
    }
    public static MessageRouteArg RoleSwitchInfoRequest(SprotoTypeBase _req, long rid)
    {
        // The pushed role switch request goes to a RoleLogic method separate from the one for the
        // RoleSwitchInfo response.
        return m_RoleLogic.RoleSwitchInfoRequest(_req, rid);
    }

    public static MessageRouteArg BankInfo(SprotoTypeBase _resp, long rid)
    {
        // Bank info is handled by RoleLogic.
        return m_RoleLogic.BankInfo(_resp, rid);
    }

    //宠物仓库协议
    public static MessageRouteArg OnRolePetBoxInfo(SprotoTypeBase _resp, long rid)
    {
        // Calls RoleLogic.OnRolePetBoxResponse with the message and rid and returns its result.
        return m_RoleLogic.OnRolePetBoxResponse(_resp, rid);
    }

    /// <summary>
    /// Handles the point save result. On success it is broadcast; on failure nothing is broadcast
    /// and only a rolling tip appears. Most handlers below repeat this shape: cast, check isOK,
    /// then either broadcast or show a tip.
    /// </summary>
    public static MessageRouteArg OnRolePointSaveResponse(SprotoTypeBase _resp, long rid)
    {
        Role_RolePointSave.response response = (_resp as Role_RolePointSave.response);
        // The cast assumes a Role_RolePointSave.response. The isOK flag alone decides between the
        // two branches.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else
        {
            // Every ShowRollTipMsgBox call in this class passes true as its second argument. The
            // text comes from LanguageUtil by numeric ID.
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70638), true);
        }
        return null;
    }

    public static MessageRouteArg OnChangeRoleNameResponse(SprotoTypeBase _resp, long rid)
    {
        // Failure of a name change uses language ID 70639. The failed skin, aura, tile and trail
        // switches show that same tip.
        Role_NewChangeRoleName.response response = (_resp as Role_NewChangeRoleName.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70639), true);
        return null;
    }

    public static MessageRouteArg OnGetRolePointSaveResponse(SprotoTypeBase _resp, long rid)
    {
        // Fetching saved points has no isOK check, so the response is broadcast whatever it holds.
        EventManager.SprotoBroadcastMessage(_resp as Role_GetRolePointSave.response);
        return null;
    }

    public static MessageRouteArg OnSwitchRoleMangeResponse(SprotoTypeBase _resp, long rid)
    {
        // On a failed role management switch, tip 70640 shows and nothing is broadcast.
        Role_SwitchRoleMange.response response = _resp as Role_SwitchRoleMange.response;
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70640), true);
        return null;
    }

    public static MessageRouteArg OnSwitchRoleGetInfoResponse(SprotoTypeBase _resp, long rid)
    {
        // Listeners only hear about successful switch-role info fetches. Failures show tip 70641.
        Role_SwitchRoleGetInfo.response response = _resp as Role_SwitchRoleGetInfo.response;
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70641), true);
        return null;
    }

    public static MessageRouteArg OnChangeRoleAttributeResponse(SprotoTypeBase _resp, long rid)
    {
        // On an attribute change, a success is broadcast and a failure shows tip 70642.
        Role_changeRoleAttribute.response response = _resp as Role_changeRoleAttribute.response;
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70642), true);
        return null;
    }

    // 挖宝无操作
    public static MessageRouteArg OnDigTreasureResponse(SprotoTypeBase _resp, long rid)
    {
        // Dig treasure responses are accepted and dropped. Nothing in the message is read.
        return null;
    }

    public static MessageRouteArg OnSwitchSkinResponse(SprotoTypeBase _resp, long rid)
    {
        // A failed skin switch shares tip 70639 with the name change.
        Role_SwitchSkin.response response = (_resp as Role_SwitchSkin.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70639), true);
        return null;
    }
    //新添加称号光环头像框信息
    public static MessageRouteArg OnNewSwitchAruaResponse(SprotoTypeBase _resp, long rid)
    {
        // The aura switch response is broadcast only when isOK is set. Failure shows the shared
        // tip 70639.
        NewRole_NewSwitchArua.response response = (_resp as NewRole_NewSwitchArua.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70639), true);
        return null;
    }

    public static MessageRouteArg OnNewSwitchTileResponse(SprotoTypeBase _resp, long rid)
    {
        // The title switch follows the same pattern: broadcast on success, shared tip 70639 on
        // failure.
        NewRole_NewSwitchTile.response response = (_resp as NewRole_NewSwitchTile.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70639), true);
        return null;
    }

    public static MessageRouteArg OnNewSwitchTrailResponse(SprotoTypeBase _resp, long rid)
    {
        // The trail switch is broadcast on isOK and shows tip 70639 on failure.
        NewRole_NewSwitchTrail.response response = (_resp as NewRole_NewSwitchTrail.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70639), true);
        return null;
    }
    public static MessageRouteArg OnNewBlackListManageResponse(SprotoTypeBase _resp, long rid)
    {
        // In the NewRole blacklist management, a success is broadcast and a failure shows no tip
        // at all.
        NewRole_BlackListManage.response response = (_resp as NewRole_BlackListManage.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        return null;
    }

    #region 交易

    // 交易请求反馈
    public static MessageRouteArg OnTradeRequestGetResponse(SprotoTypeBase _resp, long rid)
    {
        // Every trade handler except the two save-list ones returns at once when rid is not
        // Role.curLoginRid. So trade prompts, screens and state broadcasts only ever concern the
        // logged-in role.
        if (rid != Role.curLoginRid) return null;

        // The incoming message is the protocol's request type. Its requestName fills the prompt
        // text and its requestRid is sent back with the answer.
        RoleTrade_TradeRequestGet.request response = _resp as RoleTrade_TradeRequestGet.request;

        // Opens a YesNo confirm box whose text is language ID 71230 formatted with requestName.
        // The box's callback sends the answer, not this method, so the handler returns before the
        // user decides.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
            new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(71230, response.requestName),
                (EResult result) =>
                {
                    // Only EResult.Yes is sent as acceptance, and any other result is sent as
                    // false. The requestRid is taken from the request captured by the lambda.
                    ClientSendProtocolMsg.SendTradeResponse(result == EResult.Yes, response.requestRid);
                },
                null,
                EBoxStyle.YesNo,
                true), true);
        return null;
    }

    //物品上架反馈  
    public static MessageRouteArg OnTradeUploadThingResponse(SprotoTypeBase _resp, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The trade item upload response is broadcast with no isOK check, so listeners see both
        // successful and failed uploads.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_TradeUploadThing.response);
        return null;
    }
    //玩家取消/下架交易物品
    public static MessageRouteArg OnTradeChangeThingResponse(SprotoTypeBase _resp, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // A pushed request reporting that the other side cancelled or withdrew an item. It is
        // broadcast as the request type.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_TradeChangeThing.request);
        return null;
    }
    //获取物品具体信息
    public static MessageRouteArg OnTradeGetItemInfoResponse(SprotoTypeBase _resp, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The item detail for a trade slot is broadcast unfiltered for the logged-in role.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_TradeGetItemInfo.response);
        return null;
    }

    //获取宠物信息
    public static MessageRouteArg OnTradeGetPetInfoResponse(SprotoTypeBase _resp, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The pet detail for a trade slot is broadcast unfiltered for the logged-in role.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_TradeGetPetInfo.response);
        return null;
    }

    //点击确定提交
    public static MessageRouteArg OnTradeSureSendResponse(SprotoTypeBase _resp, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The confirmation push is broadcast as the request type.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_TradeSureSend.request);
        return null;
    }

    //开始交易
    public static MessageRouteArg OnTradeBeginResponse(SprotoTypeBase _resp, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The trade start does not broadcast. Instead it opens UITradingScreen with the partner's
        // targetRid and targetName.
        RoleTrade_TradeBegin.request response = _resp as RoleTrade_TradeBegin.request;

        SingletonMono<GameUIManager>.Instance.OpenUI<UITradingScreen>(new UITradingScreenParam(response.targetRid, response.targetName), true);
        return null;
    }

    //双方交易状态反馈
    public static MessageRouteArg OnTradeHandleingResponse(SprotoTypeBase _resp, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // Trade state pushes for both sides are broadcast as the request type.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_TradeHandleing.request);
        return null;
    }

    //停止交易静止响应
    public static MessageRouteArg OnTradeStopSendResponse(SprotoTypeBase _resp, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The stop-trade push is broadcast to listeners as received.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_TradeStopSend.request);
        return null;
    }

    //获取交易暂存栏数据
    public static MessageRouteArg OnGetTradeSaveListResponse(SprotoTypeBase _resp, long rid)
    {
        // Unlike the trade handlers above, the save-list fetch has no rid check, so it is
        // broadcast for any rid.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_GetTradeSaveList.response);
        return null;
    }

    //获取交易暂存栏物品宠物信息
    public static MessageRouteArg OnGetTradeSaveItemPetResponse(SprotoTypeBase _resp, long rid)
    {
        // Saved item and pet info is likewise broadcast without checking rid or isOK.
        EventManager.SprotoBroadcastMessage(_resp as RoleTrade_GetTradeSaveItemPet.response);
        return null;
    }

    #endregion

    //账户操作  解锁角色栏数
    public static MessageRouteArg OnUnlockCreateRoleNumResponse(SprotoTypeBase _resp, long rid)
    {
        // Unlocking more role slots is broadcast with no isOK or rid check.
        EventManager.SprotoBroadcastMessage(_resp as NewRole_UnlockCreateRoleNum.response);
        return null;
    }

    #region 战斗相关
    // 战斗信息
    public static MessageRouteArg OnBattleInitResponse(SprotoTypeBase _req, long rid)
    {
        // Battle initialization goes to BattleLogic with the rid, and its route argument is
        // returned.
        return m_BattleLogic.OnBattleInitResponse(_req, rid);
    }

    // 战斗结束
    public static MessageRouteArg OnBattleEndResponse(SprotoTypeBase _req, long rid)
    {
        // The battle end is handled by BattleLogic.
        return m_BattleLogic.OnBattleEndResponse(_req, rid);
    }

    public static MessageRouteArg OnBattleRoleInfoResponse(SprotoTypeBase _req, long rid)
    {
        // In-battle role info goes to BattleLogic.
        return m_BattleLogic.OnBattleRoleInfoResponse(_req, rid);
    }

    // 战斗序列
    public static MessageRouteArg OnBattleCmdSeqResponse(SprotoTypeBase _req, long rid)
    {
        // Battle command sequences are handled by BattleLogic.
        return m_BattleLogic.OnBattleCmdSeqResponse(_req, rid);
    }
    //动画播放
    public static MessageRouteArg OnBattleCmdBeginResponse(SprotoTypeBase _req, long rid)
    {
        // The start of a command's animation is handled by BattleLogic.
        return m_BattleLogic.OnBattleCmdBeginResponse(_req, rid);
    }

    //观战状态
    public static MessageRouteArg OnBattleWatchInterruptRequest(SprotoTypeBase _req, long rid)
    {
        // Watch interruption requests go to BattleLogic.
        return m_BattleLogic.OnBattleWatchInterruptRequest(_req, rid);
    }

    //观战人数
    public static MessageRouteArg OnBattleWatchCountRequest(SprotoTypeBase _req, long rid)
    {
        // Spectator counts go to BattleLogic.
        return m_BattleLogic.OnBattleWatchCountRequest(_req, rid);
    }

    public static MessageRouteArg BattleServerCloseRequest(SprotoTypeBase _req, long rid)
	{
        // A battle server close request is handled by BattleLogic.
        return m_BattleLogic.BattleServerCloseRequest(_req, rid);
	}
    #endregion

    #region 任务相关
    public static MessageRouteArg OnTaskInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Task info is handled by TaskLogic. No other handler here uses TaskLogic.
        return m_TaskLogic.OnTaskInfoResponse(_req, rid);
    }
    #endregion

    #region 道具相关
    public static MessageRouteArg OnItemInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Item info goes to ItemLogic.
        return m_ItemLogic.OnItemInfoResponse(_req, rid);
    }
    //熔炼
    public static MessageRouteArg OnItemUpAndRandResponse(SprotoTypeBase _req, long rid)
    {
        // The smelting response goes to ItemLogic. OnitemUpAndRandResponse, spelled with a
        // lower-case i, is a separate handler that broadcasts Item_itemUpAndRand.response itself.
        return m_ItemLogic.OnItemUpAndRandResponse(_req, rid);
    }
    /// <summary>
    /// 旧道具仓库增加
    /// </summary>
    /// <param name="_req"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnGetItemDepotByPageResponse(SprotoTypeBase _req, long rid)
    {
        // Old depot pages are handled by ItemLogic.
        return m_ItemLogic.OnGetItemDepotByPageResponse(_req, rid);
    }

    public static MessageRouteArg OnItemDepotInfoRequest(SprotoTypeBase _req, long rid)
    {
        // Depot info pushes go to ItemLogic.
        return m_ItemLogic.OnItemDepotInfoRequest(_req, rid);
    }
    public static MessageRouteArg OnGetItemPublicDepotByPageResponse(SprotoTypeBase _req, long rid)
    {
        // Public depot pages go to a different ItemLogic method from the one for private depot
        // pages.
        return m_ItemLogic.OnGetItemPublicDepotByPageResponse(_req, rid);
    }
    public static MessageRouteArg OnItemPublicDepotInfoRequest(SprotoTypeBase _req, long rid)
    {
        // Public depot info pushes go to ItemLogic.
        return m_ItemLogic.OnItemPublicDepotInfoRequest(_req, rid);
    }

    public static MessageRouteArg OnItemInslayGemResponse(SprotoTypeBase _req, long rid)
    {
        // Gem inlay results are handled by ItemLogic. The matching removal is
        // OnItemRemoveGemResponse.
        return m_ItemLogic.OnItemInslayGemResponse(_req, rid);
    }     
    //解锁道具仓库反馈ItemDepositoryUnlock
    public static MessageRouteArg OnNewItemDepotUnlockResponse(SprotoTypeBase _req, long rid)
    {
        // Handles the depot unlock result. An error tip overrides everything else: when one is
        // present, nothing is broadcast and no place count changes.
        var response = _req as Item_NewItemDepotUnlock.response;
        if(response.HasErrorTip)
        {
            // ErrorTip 1 and 2 each have their own tip. Any other error value shows no tip, so the
            // user gets no feedback.
            if (response.ErrorTip == 1)
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
            else if (response.ErrorTip == 2)
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000083), true);
        }
        else
        {
            // On success, the new page count is written into the role's attributes before the
            // broadcast, so listeners read the updated count. isPublic selects pItemDepotPlace,
            // otherwise itemDepotPlace is used. Example: isPublic true with allPage 4 sets
            // pItemDepotPlace to 4 and leaves itemDepotPlace unchanged.
            if (response.isPublic)
                Role.Instance.roleAttr.pItemDepotPlace = response.allPage;
            else
                Role.Instance.roleAttr.itemDepotPlace = response.allPage;
            // The broadcast follows the attribute write. This branch does not check isOK.
            EventManager.SprotoBroadcastMessage(response);
        }

        return null;
    }
    //道具仓库存取物品反馈ItemDepositoryHandle
    public static MessageRouteArg OnNewItemDepotSaveResponse(SprotoTypeBase _req, long rid)
    {
        // Handles the depot save result, which has three outcomes: an error tip, a success that
        // names the saved item, or a general failure tip.
        Item_NewItemDepotSave.response response = _req as Item_NewItemDepotSave.response;
        // The error tip is checked before isOK, so a response that carries both an error tip and
        // isOK never broadcasts.
        if(response.HasErrorTip)
        {
            // Codes 1, 2 and 3 each show their own tip. Any other code falls to the default case
            // and shows nothing.
            switch (response.errorTip)
            {
                case 1:
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(4013), true);
                    break;
                case 2:
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(4018), true);
                    break;
                case 3:
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70839), true);
                    break;
                default:
                    break;
            }
        }
        else if (response.isOK)
        {
            // Listeners are told of the save before the success tip is built.
            EventManager.SprotoBroadcastMessage(response);
            // Builds a rich-text link for the saved itemId to embed in the tip. The other
            // constructor arguments are the same for every save.
            TMPLinkSet linkSet = new TMPLinkSet(0, (int)TextType.Item, -1, response.itemId, "");
            // Tip 71063 is formatted with the item link at index 0 and itemNum at index 1. For
            // example, saving 5 of an item puts 5 in the second placeholder.
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(71063), TMPUtils.TMPLinkData(linkSet), response.itemNum), true);
        }
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70643), true);
        return null;
    }
    //道具仓库取出物品反馈
    public static MessageRouteArg OnNewItemDepotGetResponse(SprotoTypeBase _req, long rid)
    {
        Item_NewItemDepotGet.response response = _req as Item_NewItemDepotGet.response;
        // Taking items out broadcasts only when there is no error tip and isOK is set. Every other
        // case returns silently, with no tip.
        if (!response.HasErrorTip && response.isOK)
            EventManager.SprotoBroadcastMessage(response);
        return null;
    }
    public static MessageRouteArg OnPublicDepotSafeFlg(SprotoTypeBase _req, long rid)
    {
        // The public depot safe flag is broadcast without any check.
        EventManager.SprotoBroadcastMessage(_req as Item_PublicDepotSafeFlg.response);
        return null;
    }
    //位置交换
    public static MessageRouteArg OnItemChangePosResponse(SprotoTypeBase _req, long rid)
    {
        Item_ItemChangePos.response response = (_req as Item_ItemChangePos.response);
        // A failed position swap shows tip 70644, the same ID used when the one-key sort fails.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70644), true);
        return null;
    }
    //一键分类
    public static MessageRouteArg OnSortItemToNewDepotResponse(SprotoTypeBase _req, long rid)
    {
        ItemHandle_SortItemToNewDepot.response response = (_req as ItemHandle_SortItemToNewDepot.response);
        // The one-key sort into the new depot is broadcast on success and shows tip 70644 on
        // failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70644), true);
        return null;
    }

    public static MessageRouteArg OnBatchDelItemResponse(SprotoTypeBase _req, long rid)
    {
        Item_batchDelItem.response response = (_req as Item_batchDelItem.response);
        // A batch delete is broadcast on isOK and shows tip 70645 otherwise.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70645), true);
        return null;
    }

    public static MessageRouteArg OnItemEquipOnResponse(SprotoTypeBase _req, long rid)
    {
        ItemHandle_itemEquipOn.response response = (_req as ItemHandle_itemEquipOn.response);
        // A successful equip broadcasts the ItemHandle response. A failure shows tip 70646.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70646), true);
        return null;
    }

    public static MessageRouteArg OnItemEquipOffResponse(SprotoTypeBase _req, long rid)
    {
        ItemHandle_itemEquipOff.response response = (_req as ItemHandle_itemEquipOff.response);
        // A failed unequip shows its own tip, 70647.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70647), true);
        return null;
    }

    public static MessageRouteArg OnItemLockResponse(SprotoTypeBase _req, long rid)
    {
        Item_ItemLock.response response = (_req as Item_ItemLock.response);
        // The item lock result is broadcast on success and shows tip 70648 on failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70648), true);
        return null;
    }

    public static MessageRouteArg OnItemEffectsResponse(SprotoTypeBase _req, long rid)
    {
        // Item effect pushes arrive as the request type and are broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_req as Other_ItemEffects.request);
        return null;
    }

    public static MessageRouteArg OnPetEffectsResponse(SprotoTypeBase _req, long rid)
    {
        // Pet effect pushes are handled the same way as item effects.
        EventManager.SprotoBroadcastMessage(_req as Other_PetEffects.request);
        return null;
    }

    public static MessageRouteArg OnItemRemoveGemResponse(SprotoTypeBase _req, long rid)
    {
        // Gem removal goes back to ItemLogic, matching the inlay handler.
        return m_ItemLogic.OnItemRemoveGemResponse(_req, rid);
    }

    public static MessageRouteArg OnItemNewExchangeItemResponse(SprotoTypeBase _req, long rid)
    {
        // Exchange results are broadcast with no isOK check.
        EventManager.SprotoBroadcastMessage(_req as Item_NewExchangeItem.response);
        return null;
    }

    public static MessageRouteArg OnNewItemMakeResponse(SprotoTypeBase _req, long rid)
    {
        // Item making results are broadcast with no isOK check.
        EventManager.SprotoBroadcastMessage(_req as Other_NewItemMake.response);
        return null;
    }

    public static MessageRouteArg OnItemBreakResponse(SprotoTypeBase _req, long rid)
    {
        Other_ItemBreak.response response = (_req as Other_ItemBreak.response);
        // An item break is broadcast on success and shows tip 70649 on failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70649), true);
        return null;
    }

    public static MessageRouteArg OnKillPetResponse(SprotoTypeBase _req, long rid)
    {
        // The pet kill response is broadcast whatever it contains.
        EventManager.SprotoBroadcastMessage(_req as Other_KillPet.response);
        return null;
    }

    public static MessageRouteArg OnKillItemResponse(SprotoTypeBase _req, long rid)
    {
        // The item kill response is broadcast whatever it contains.
        EventManager.SprotoBroadcastMessage(_req as Other_KillItem.response);
        return null;
    }

    public static MessageRouteArg OnComposeResponse(SprotoTypeBase _req, long rid)
    {
        // The message is cast to Item_ItemBook.response and broadcast. Item_Compose results are
        // handled by OnItemComposeResponse.
        EventManager.SprotoBroadcastMessage(_req as Item_ItemBook.response);
        return null;
    }

    public static MessageRouteArg OnItemComposeResponse(SprotoTypeBase _req, long rid)
    {
        Item_Compose.response response = (_req as Item_Compose.response);
        // A failed compose shows tip 71271. The failed lookups of another role's items and pets
        // show the same tip.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71271), true);
        return null;
    }

    public static MessageRouteArg OnGetItemInfoResponse(SprotoTypeBase _req, long rid)
    {
        NewRole_GetRoleItem.response response = (_req as NewRole_GetRoleItem.response);
        // A lookup of another role's items is broadcast on success and shows tip 71271 on failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71271), true);
        return null;
    }

    public static MessageRouteArg OnGetNewItemDepotInfoResponse(SprotoTypeBase _req, long rid)
    {
        ItemHandle_GetNewItemDepotInfo.response response = (_req as ItemHandle_GetNewItemDepotInfo.response);
        // New depot info goes to the OnBagNewDepot event, with rid first and the response second,
        // rather than through SprotoBroadcastMessage. There is no isOK check.
        EventManager.OnBagNewDepot.BroadcastMessage(rid, response);
        return null;
    }

    public static MessageRouteArg OnGetItemToNewDepotResponse(SprotoTypeBase _req, long rid)
    {
        // Taking items from the new depot is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_req as ItemHandle_GetItemToNewDepot.response);
        return null;
    }

    public static MessageRouteArg OnSaveItemToNewDepotResponse(SprotoTypeBase _req, long rid)
    {
        // Saving items to the new depot is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_req as ItemHandle_SaveItemToNewDepot.response);
        return null;
    }

    public static MessageRouteArg OnSelectItemUpEquipResponse(SprotoTypeBase _req, long rid)
    {
        Other_SelectItemUpEquip.response response = (_req as Other_SelectItemUpEquip.response);
        // For an equip upgrade selection, only successful responses are broadcast. Failures are
        // silent.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        return null;
    }
    public static MessageRouteArg OnitemUpAndRandResponse(SprotoTypeBase _req, long rid)
    {
        // Broadcasts the Item_itemUpAndRand response directly, unlike OnItemUpAndRandResponse,
        // which delegates to ItemLogic.
        EventManager.SprotoBroadcastMessage(_req as Item_itemUpAndRand.response);
        return null;
    }

    #endregion

    #region 宠物相关
    // 宠物属性
    public static MessageRouteArg OnPetInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Pet attributes are handled by PetLogic.
        return m_PetLogic.OnPetInfoResponse(_req, rid);
    }

    //旧宠物仓库
    public static MessageRouteArg OnGetPetDepotByPageResponse(SprotoTypeBase _req, long rid)
    {
        // Old pet depot pages go to PetLogic.
        return m_PetLogic.OnGetPetDepotByPageResponse(_req, rid);
    }

    public static MessageRouteArg OnGetNewPetDepotInfoResponse(SprotoTypeBase _req, long rid)
    {
        NewPet_GetNewPetDepotInfo.response response = (_req as NewPet_GetNewPetDepotInfo.response);
        // New pet depot info goes to the GetNewPetDepotInfo event with rid and the response, only
        // when isOK is set. Failures produce nothing.
        if (response.isOK) EventManager.GetNewPetDepotInfo.BroadcastMessage(rid, response);
        return null;
    }
    public static MessageRouteArg OnGetPetPublicDepotByPageResponse(SprotoTypeBase _req, long rid)
    {
        // Public pet depot pages are handled by PetLogic.
        return m_PetLogic.OnGetPetPublicDepotByPageResponse(_req, rid);
    }


    //宠物培养
    public static MessageRouteArg OnPetReHeatingResponse(SprotoTypeBase _req, long rid)
    {
        // Pet training results go to PetLogic. OnNewPetReHeatingResponse handles the newer
        // Pet_newPetReHeating response separately.
        return m_PetLogic.OnPetReHeatingResponse(_req, rid);
    }

    //宠物升星
    public static MessageRouteArg UpPetStarResponse(SprotoTypeBase _req, long rid)
    {
        // Star raising goes to PetLogic. The Pet_petUpStar result is broadcast by
        // OnPetUpStarResponse instead.
        return m_PetLogic.UpPetStarResponse(_req, rid);
    }

    public static MessageRouteArg DropPetResponse(SprotoTypeBase _req, long rid)
    {
        // Dropping a pet is handled by PetLogic.
        return m_PetLogic.DropPetResponse(_req, rid);
    }

    //购买道具弹出Tips*
    public static MessageRouteArg OnOneKeyBuyItemResponse(SprotoTypeBase _req, long rid)
    {
        Item_oneKeyBuyItem.response response = (_req as Item_oneKeyBuyItem.response);
        // A one-key purchase is broadcast on success and shows tip 70651 on failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70651), true);

        return null;
    }

    // 宠物升品反馈
    public static MessageRouteArg OnPetUpStarResponse(SprotoTypeBase _req, long rid)
    {
        Pet_petUpStar.response response = (_req as Pet_petUpStar.response);
        // A failed quality raise shows tip 31385.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31385), true);
        return null;
    }

    //存入新仓库宠物返回  NewSavePetProp
    public static MessageRouteArg OnNewPetDepotSaveResponse(SprotoTypeBase _req, long rid)
    {
        Pet_NewPetDepotSave.response response = (_req as Pet_NewPetDepotSave.response);
        // A failed save to the new pet depot shows tip 70652, which OnSavePetToNewDepotResponse
        // also uses.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70652), true);
        return null;
    }

    public static MessageRouteArg OnSavePetToNewDepotResponse(SprotoTypeBase _req, long rid)
    {
        NewPet_SavePetToNewDepot.response response = (_req as NewPet_SavePetToNewDepot.response);
        // This is the NewPet form of the depot save. It has the same broadcast and failure tip as
        // the Pet form above.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70652), true);
        return null;
    }

    //取出新仓库宠物反馈NewGetPetProp
    public static MessageRouteArg OnNewPetDepotGetResponse(SprotoTypeBase _req, long rid)
    {
        Pet_NewPetDepotGet.response response = (_req as Pet_NewPetDepotGet.response);
        // A failed attempt to take a pet out of the new depot shows tip 70653.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70653), true);
        return null;
    }

    public static MessageRouteArg OnGetPetFromNewDepotResponse(SprotoTypeBase _req, long rid)
    {
        NewPet_GetPetFromNewDepot.response response = (_req as NewPet_GetPetFromNewDepot.response);
        // This is the NewPet form of taking a pet out. It shares tip 70653.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70653), true);
        return null;
    }

    //查看其它玩家宠物返回
    public static MessageRouteArg OnGetPetInfoResponse(SprotoTypeBase _req, long rid)
    {
        NewRole_GetRolePet.response response = (_req as NewRole_GetRolePet.response);
        // Another role's pet info is broadcast on success and shows tip 71271 on failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71271), true);
        return null;
    }

    public static MessageRouteArg OnNewPetReHeatingResponse(SprotoTypeBase _req, long rid)
    {
        Pet_newPetReHeating.response response = (_req as Pet_newPetReHeating.response);
        // The newer reheating response is broadcast on success and shows tip 70654 otherwise.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70654), true);
        return null;
    }

    public static MessageRouteArg OnNewPetAllegianceResponse(SprotoTypeBase _req, long rid)
    {
        Pet_NewPetAllegiance.response response = (_req as Pet_NewPetAllegiance.response);
        // On success the allegiance result is broadcast. On failure the tip depends on ErrorTip:
        // 1, 2 and 3 each map to an ID, and any other value shows nothing.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else
        {
            // ErrorTip 3 reuses 70657, the tip shown for pet depot unlock error 1.
            if (response.ErrorTip == 1) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70655), true);
            else if (response.ErrorTip == 2) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70656), true);
            else if (response.ErrorTip == 3) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70657), true);
        }
        return null;
    }

    public static MessageRouteArg OnNewPetStudySkillResponse(SprotoTypeBase _req, long rid)
    {
        Pet_NewPetStudySkill.response response = (_req as Pet_NewPetStudySkill.response);
        // When skill study fails, ErrorTip 1 or 2 shows a tip and other failures are silent.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else
        {
            // IDs 70658 and 70659 are also used when uploading a depot pet to the exchange fails.
            if (response.ErrorTip == 1) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70658), true);
            else if (response.ErrorTip == 2) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70659), true);
        }
        return null;
    }

    public static MessageRouteArg OnNewPetDepotUnlockResponse(SprotoTypeBase _req, long rid)
    {
        Pet_NewPetDepotUnlock.response response = (_req as Pet_NewPetDepotUnlock.response);
        // On a failed pet depot unlock, ErrorTip 1 and 2 map to tips and any other value shows
        // nothing.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else
        {
            if (response.ErrorTip == 1) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70657), true);
            else if (response.ErrorTip == 2) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70660), true);
        }
        return null;
    }

    public static MessageRouteArg OnFastTransPetResponse(SprotoTypeBase _req, long rid)
    {
        Other_FastTransPet.response response = (_req as Other_FastTransPet.response);
        // A fast pet transfer shows its success tip first and then broadcasts. Failure shows tip
        // 70662 and does not broadcast.
        if (response.isOK)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70661), true);
            EventManager.SprotoBroadcastMessage(response);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70662), true);
        }
        return null;
    }

    public static MessageRouteArg OnGetPetSkillFromItemResponse(SprotoTypeBase _req, long rid)
    {
        Other_GetPetSkillFromItem.response response = (_req as Other_GetPetSkillFromItem.response);
        // Learning a pet skill from an item is broadcast on success and shows tip 70663 on
        // failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70663), true);
        }
        return null;
    }

    public static MessageRouteArg OnUsePetNewZfResponse(SprotoTypeBase _req, long rid)
    {
        NewPet_UsePetNewZf.response response = _req as NewPet_UsePetNewZf.response;
        // The UsePetNewZf response is broadcast only on success. A failure shows no tip.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnDelPetNewZfResponse(SprotoTypeBase _req, long rid)
    {
        NewPet_DelPetNewZf.response response = _req as NewPet_DelPetNewZf.response;
        // The DelPetNewZf response is broadcast on success. Failure is silent.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnUnlockPetSkillPosResponse(SprotoTypeBase _req, long rid)
    {
        NewPet_UnlockPetSkillPos.response response = _req as NewPet_UnlockPetSkillPos.response;
        // Unlocking a pet skill slot is broadcast on success. Failure is silent.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        return null;
    }

    #endregion

    #region 组队相关
    //组队信息
    public static MessageRouteArg OnTeamInfoResponse(SprotoTypeBase _req, long rid)
    {
        // TeamLogic handles team info, but its result is dropped and null is always returned.
        m_TeamLogic.OnTeamInfoResponse(_req, rid);
        return null;
    }

    public static MessageRouteArg OnTeamNotifyResponse(SprotoTypeBase _req, long rid)
    {
        // Team notices are handled by TeamLogic, and its route argument is returned.
        return m_TeamLogic.OnTeamNotifyResponse(_req, rid);
    }

    public static MessageRouteArg OnApplyListInfoRequest(SprotoTypeBase _req, long rid)
    {
        // Apply list pushes go to TeamLogic.
        return m_TeamLogic.OnApplyListInfoRequest(_req, rid);
    }

    public static MessageRouteArg OnApplyJoinTeamResponse(SprotoTypeBase _req, long rid)
    {
        // Join applications go to TeamLogic.
        return m_TeamLogic.OnApplyJoinTeamResponse(_req, rid);
    }

    public static MessageRouteArg OnTeamModifyTargetResponse(SprotoTypeBase _req, long rid)
    {
        // Team target changes go to TeamLogic.
        return m_TeamLogic.OnTeamModifyTargetResponse(_req, rid);
    }
    #endregion

    #region 队伍成员信息

    public static MessageRouteArg OnTeamFarInfoResponse(SprotoTypeBase resp, long rid)
    {
        // Far member info is handled by TeamLogic. SendGetFarTeam further down handles the NewRole
        // response for the same topic by broadcasting it.
        return m_TeamLogic.OnTeamFarInfoResponse(resp, rid);
    }

    #endregion

    #region 聊天相关
    public static MessageRouteArg OnChatPushMessageResponse(SprotoTypeBase _req, long rid)
    {
        // Pushed chat messages are handled by ChatLogic.
        return m_ChatLogic.OnChatPushMessageResponse(_req, rid);
    }

    public static MessageRouteArg OnChatHeartResponse(SprotoTypeBase _req, long rid)
    {
        // The chat heartbeat passes only the message to ChatLogic. The rid is not forwarded.
        return m_ChatLogic.OnChatHeartResponse(_req);
    }
    #endregion

    #region 邮件相关
    // 邮件信息
    public static MessageRouteArg OnEmailInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Mail info is handled by EmailLogic.
        return m_EmailLogic.OnEmailInfoResponse(_req, rid);
    }

    // 全部删除
    public static MessageRouteArg OnEmailDeleteAllResponse(SprotoTypeBase _req, long rid)
    {
        // Deleting all mail is handled by EmailLogic.
        return m_EmailLogic.OnEmailDeleteAllResponse(_req, rid);
    }

    // 阅读邮件
    public static MessageRouteArg OnReadEmailResponse(SprotoTypeBase _req, long rid)
    {
        // Reading a mail is handled by EmailLogic.
        return m_EmailLogic.OnReadEmailResponse(_req, rid);
    }
    #endregion

    #region 好友相关
    // 好友
    public static MessageRouteArg OnFriendInfoResponse(SprotoTypeBase _resp, long rid)
    {
        // Friend info is handled by FriendLogic.
        return m_FriendLogic.OnFriendInfoResponse(_resp, rid);
    }

    // 好友添加请求
    public static MessageRouteArg OnFriendAddApplyResponse(SprotoTypeBase _resp, long rid)
    {
        // Friend add applications go to FriendLogic.
        return m_FriendLogic.OnFriendAddApplyResponse(_resp, rid);
    }

    #endregion

    #region 公会相关

    public static MessageRouteArg OnGuildInfoResponse(SprotoTypeBase resp, long rid)
    {
        // This handler and each one after it up to the PK game info pass the message and rid
        // straight to GuildLogic and return its result.
        return m_GuildLogic.OnGuildInfoResponse(resp, rid);
    }

    public static MessageRouteArg OnGuildCreateResponse(SprotoTypeBase resp, long rid)
    {
        // Handles guild creation for the older protocol. OnNewCreateGuildResponse handles the
        // NewGuild one.
        return m_GuildLogic.OnGuildCreateResponse(resp, rid);
    }

    public static MessageRouteArg OnGuildMemberInfoResponse(SprotoTypeBase resp, long rid)
    {
        // Member info goes to GuildLogic.
        return m_GuildLogic.OnGuildMemberInfoResponse(resp, rid);
    }

    public static MessageRouteArg OnGuildListResponse(SprotoTypeBase resp, long rid)
    {
        // The guild list goes to GuildLogic.
        return m_GuildLogic.OnGuildListResponse(resp, rid);
    }

    public static MessageRouteArg OnGuildUpdateEventResponse(SprotoTypeBase resp, long rid)
    {
        // Guild event updates go to GuildLogic.
        return m_GuildLogic.OnGuildUpdateEventResponse(resp, rid);
    }

    public static MessageRouteArg OnGuildUpdateApplyListResponse(SprotoTypeBase resp, long rid)
    {
        // Apply list updates go to GuildLogic.
        return m_GuildLogic.OnGuildUpdateApplyListResponse(resp, rid);
    }

    public static MessageRouteArg OnGuildNotifyResponse(SprotoTypeBase resp, long rid)
    {
        // Guild notices go to GuildLogic.
        return m_GuildLogic.OnGuildNotifyResponse(resp, rid);
    }

    public static MessageRouteArg OnGuildUpdateGuildMemberResponse(SprotoTypeBase resp, long rid)
    {
        // Member updates go to GuildLogic.
        return m_GuildLogic.OnGuildUpdateGuildMemberResponse(resp, rid);
    }

    public static MessageRouteArg OnManorFightGuildListResponse(SprotoTypeBase resp, long rid)
    {
        // The manor fight guild list goes to GuildLogic.
        return m_GuildLogic.OnManorFightGuildListResponse(resp, rid);
    }

    public static MessageRouteArg OnExitManorFightResponse(SprotoTypeBase resp, long rid)
    {
        // Leaving a manor fight is handled by GuildLogic.
        return m_GuildLogic.OnExitManorFightResponse(resp, rid);
    }

    public static MessageRouteArg OnGetFamilyBattleListResponse(SprotoTypeBase resp, long rid)
    {
        // The family battle list goes to GuildLogic. OnSendgetFamilyBattleInfo further down
        // broadcasts an Other_getFamilyBattleInfo response directly.
        return m_GuildLogic.OnGetFamilyBattleListResponse(resp, rid);
    }

    public static MessageRouteArg OnGetFamilyBattleInfoResponse(SprotoTypeBase resp, long rid)
    {
        // Family battle info under the guild protocol goes to GuildLogic.
        return m_GuildLogic.OnGetFamilyBattleInfoResponse(resp, rid);
    }

    public static MessageRouteArg OnGetAllManorGuildResponse(SprotoTypeBase resp, long rid)
    {
        // The list of guilds holding manors goes to GuildLogic.
        return m_GuildLogic.OnGetAllManorGuildResponse(resp, rid);
    }

    public static MessageRouteArg OnManorFightDetailRequest(SprotoTypeBase resp, long rid)
    {
        // Manor fight detail requests go to GuildLogic.
        return m_GuildLogic.OnManorFightDetailRequest(resp, rid);
    }

    public static MessageRouteArg OnPkGameInfoResponse(SprotoTypeBase resp, long rid)
    {
        // PK game info is handled by GuildLogic.
        return m_GuildLogic.OnPkGameInfoResponse(resp, rid);
    }
    #endregion

    #region 旧世界军团申请界面

    public static MessageRouteArg OnSendGuildListResponse(SprotoTypeBase resp, long rid)
    {
        // The old world guild list for the apply screen is handled by GuildLogic.
        return m_GuildLogic.OnSendGuildListResponse(resp, rid);
    }

    #endregion

    #region 新世界军团申请界面
    public static MessageRouteArg OnNewGuildListResponse(SprotoTypeBase _req, long rid)
    {
        // The new guild list is broadcast with no rid or isOK check.
        EventManager.SprotoBroadcastMessage(_req as NewGuild_NewGuildList.response);
        return null;
    }
    #endregion

    #region 新世界军团列表界面
    public static MessageRouteArg OnNewCreateGuildResponse(SprotoTypeBase _req, long rid)
    {
        NewGuild_NewCreateGuild.response response = (_req as NewGuild_NewCreateGuild.response);
        // On successful guild creation, listeners are told first and then tip 70664 shows. Failure
        // shows tip 9011.
        if (response.isOK)
        {
            EventManager.SprotoBroadcastMessage(response);
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70664), true);
        }
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(9011), true);
        return null;
    }

    public static MessageRouteArg OnNewGuildMemberListResponse(SprotoTypeBase _req, long rid)
    {
        // The new member list is broadcast without an isOK check.
        EventManager.SprotoBroadcastMessage(_req as NewGuild_NewGuildMemberList.response);
        return null;
    }

    public static MessageRouteArg OnNewGuildInfoResponse(SprotoTypeBase _req, long rid)
    {
        // New guild info is broadcast without an isOK check.
        EventManager.SprotoBroadcastMessage(_req as NewGuild_NewGuildInfo.response);
        return null;
    }
    #endregion

    public static MessageRouteArg OnNewGuildChangeDeclarResponse(SprotoTypeBase _req, long rid)
    {
        // A declaration change is broadcast on success and shows tip 70436 on failure.
        NewGuild_NewGuildChangeDeclar.response response = (_req as NewGuild_NewGuildChangeDeclar.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70436), true);
        return null;
    }

    //军团申请周
    public static MessageRouteArg OnNewGuildApplyListResponse(SprotoTypeBase _req, long rid)
    {
        // The guild apply list is broadcast on success and shows tip 70437 on failure.
        NewGuild_NewGuildApplyList.response response = (_req as NewGuild_NewGuildApplyList.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70437), true);
        return null;
    }

    //军团受邀周
    public static MessageRouteArg OnNewGuildApplyInGuildResponse(SprotoTypeBase _req, long rid)
    {
        // A failed invite list shows tip 70665, which the post and badge changes also use.
        NewGuild_NewGuildApplyInGuild.response response = (_req as NewGuild_NewGuildApplyInGuild.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70665), true);
        return null;
    }

    //获取人帮战信息
    public static MessageRouteArg OnNewGuildWarInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Guild war info is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_req as NewGuild_NewGuildWarInfo.response);
        return null;
    }

    //获取庄园战信息
    public static MessageRouteArg OnNewGuildManorInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Manor info is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_req as NewGuild_NewGuildManorInfo.response);
        return null;
    }

    //加入军团
    public static MessageRouteArg OnNewGuildJoinGuildResponse(SprotoTypeBase _req, long rid)
    {
        NewGuild_NewGuildJoinGuild.response response = (_req as NewGuild_NewGuildJoinGuild.response);
        // Joining a guild shows success tip 70439 before the broadcast. Failure shows tip 70438.
        if (response.isOK)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70439), true);
            EventManager.SprotoBroadcastMessage(response);
        }
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70438), true);
        return null;
    }

    public static MessageRouteArg OnNewGuildGetOnlineCountResponse(SprotoTypeBase _req, long rid)
    {
        // The online count is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_req as NewGuild_NewGuildGetOnlineCount.response);
        return null;
    }

    public static MessageRouteArg OnNewGuildChangePostResponse(SprotoTypeBase _req, long rid)
    {
        NewGuild_NewGuildChangePost.response response = (_req as NewGuild_NewGuildChangePost.response);
        // A post change is broadcast on success and shows tip 70665 on failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70665), true);
        return null;
    }

    public static MessageRouteArg OnNewGuildChangeBadgeResponse(SprotoTypeBase _req, long rid)
    {
        // The badge handler works on the NewGuild_NewGuildChangeDiyIcon response type.
        NewGuild_NewGuildChangeDiyIcon.response response = (_req as NewGuild_NewGuildChangeDiyIcon.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70665), true);
        return null;
    }

    public static MessageRouteArg OnNewGuildSetAutoReciveResponse(SprotoTypeBase _req, long rid)
    {
        NewGuild_NewGuildSetAutoRecive.response response = (_req as NewGuild_NewGuildSetAutoRecive.response);
        // A failed auto-receive setting shows tip 70666.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70666), true);
        return null;
    }

    //发放庄园战
    public static MessageRouteArg OnNewGuildManorGiftResponse(SprotoTypeBase _req, long rid)
    {
        NewGuild_NewGuildManorGift.response response = (_req as NewGuild_NewGuildManorGift.response);
        // For a manor gift, success tip 70447 shows before the broadcast. Failure shows tip 70667.
        if (response.isOK)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70447), true);
            EventManager.SprotoBroadcastMessage(response);
        }
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70667), true);
        return null;
    }

    public static MessageRouteArg OnNewGuildExitGuildResponse(SprotoTypeBase _req, long rid)
    {
        // Leaving a guild is broadcast whether or not it succeeded.
        EventManager.SprotoBroadcastMessage(_req as NewGuild_NewGuildExitGuild.response);
        return null;
    }

    public static MessageRouteArg OnGetManorFightVideosResponse(SprotoTypeBase _req, long rid)
    {
        // The manor fight video list, and each manor fight lookup below it up to the newspaper
        // manor list, is broadcast as received with no rid or isOK check.
        EventManager.SprotoBroadcastMessage((_req as Other_GetManorFightVideos.response));
        return null;
    }

    public static MessageRouteArg OnGetManorFightGuildInfoListResponse(SprotoTypeBase _req, long rid)
    {
        // The manor fight guild info list is broadcast as received.
        EventManager.SprotoBroadcastMessage((_req as Other_GetManorFightGuildInfoList.response));
        return null;
    }

    public static MessageRouteArg OnGetManorFightBattleListResponse(SprotoTypeBase _req, long rid)
    {
        // The manor fight battle list is broadcast as received.
        EventManager.SprotoBroadcastMessage((_req as Other_GetManorFightBattleList.response));
        return null;
    }

    public static MessageRouteArg OnGetManorFightNewspaperDateListResponse(SprotoTypeBase _req, long rid)
    {
        // The newspaper date list is broadcast as received.
        EventManager.SprotoBroadcastMessage((_req as Other_GetManorFightNewspaperDateList.response));
        return null;
    }

    public static MessageRouteArg OnGetManorFightNewspaperResponse(SprotoTypeBase _req, long rid)
    {
        // The newspaper is broadcast as received.
        EventManager.SprotoBroadcastMessage((_req as Other_GetManorFightNewspaper.response));
        return null;
    }

    public static MessageRouteArg OnGetManorFightNewspaperManorListResponse(SprotoTypeBase _req, long rid)
    {
        // The newspaper manor list is broadcast as received.
        EventManager.SprotoBroadcastMessage((_req as Other_GetManorFightNewspaperManorList.response));
        return null;
    }

    #region 系统相关
    public static MessageRouteArg OnSystemHeartResponse(SprotoTypeBase _req, long rid)
    {
        // Heartbeat handling belongs to SystemLogic.
        return m_SystemLogic.OnSystemHeartResponse(_req, rid);
    }

    public static MessageRouteArg OnSystemKickConnectResponse(SprotoTypeBase _req, long rid)
    {
        // Kick notices are handled by SystemLogic.
        return m_SystemLogic.OnSystemKickConnectResponse(_req, rid);
    }

    public static MessageRouteArg OnSystemCommonNotifyResponse(SprotoTypeBase _req, long rid)
    {
        // Common notices are handled by SystemLogic.
        return m_SystemLogic.OnSystemCommonNotifyResponse(_req, rid);
    }

    public static MessageRouteArg OnLoginAuthResponse(SprotoTypeBase _req, long rid)
    {
        // Login authorization results go to SystemLogic, not LoginLogic.
        return m_SystemLogic.OnLoginAuthResponse(_req, rid);
    }

    public static MessageRouteArg OnDeleteRoleResponse(SprotoTypeBase _req, long rid)
    {
        // Role deletion goes to SystemLogic.
        return m_SystemLogic.OnDeleteRoleResponse(_req, rid);
    }

    public static MessageRouteArg OnSystemWeatherResponse(SprotoTypeBase _req, long rid)
    {
        // Weather updates go to SystemLogic.
        return m_SystemLogic.OnSystemWeatherResponse(_req, rid);
    }

    #endregion

    #region 商铺相关
    /// <summary>
    /// 摊位物品上架反馈
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnShopBoothGoodsUpDownResponse(SprotoTypeBase _resp, long rid)
    {
        // This handler and the booth handlers after it up to the low-price one pass the message
        // and rid to ShopLogic and return its result.
        return m_ShopLogic.OnShopBoothGoodsUpDownResponse(_resp, rid);
    }

    /// <summary>
    /// 自行购买/下架反馈
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnShopBoothGoodsSelfResponse(SprotoTypeBase _resp, long rid)
    {
        // A self purchase or removal goes to ShopLogic.
        return m_ShopLogic.OnShopBoothGoodsSelfResponse(_resp, rid);
    }

    /// <summary>
    /// 物品橱窗仓库反馈
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnShopBoothGetFouceGoodsResponse(SprotoTypeBase _resp, long rid)
    {
        // The window depot list goes to ShopLogic.
        return m_ShopLogic.OnShopBoothGetFouceGoodsResponse(_resp, rid);
    }

    /// <summary>
    /// 物品橱窗上架反馈
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnShopBoothFouceGoodsResponse(SprotoTypeBase _resp, long rid)
    {
        // Listing in the window goes to ShopLogic.
        return m_ShopLogic.OnShopBoothFouceGoodsResponse(_resp, rid);
    }

    /// <summary>
    /// 购买物品反馈
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnShopBoothBuyGoodsResponse(SprotoTypeBase _resp, long rid)
    {
        // Goods purchases go to ShopLogic.
        return m_ShopLogic.OnShopBoothBuyGoodsResponse(_resp, rid);
    }

    /// <summary>
    /// 返还物品反馈
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnShopBoothGoodsBackResponse(SprotoTypeBase _resp, long rid)
    {
        // Returned goods go to ShopLogic.
        return m_ShopLogic.OnShopBoothGoodsBackResponse(_resp, rid);
    }

    /// <summary>
    /// 领取结算反馈
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnShopBoothGetSellingGoodsResponse(SprotoTypeBase _resp, long rid)
    {
        // Claiming the settlement goes to ShopLogic.
        return m_ShopLogic.OnShopBoothGetSellingGoodsResponse(_resp, rid);
    }

    public static MessageRouteArg OnShopBoothGetShopBoothRecordResponse(SprotoTypeBase _resp, long rid)
    {
        // The booth record goes to ShopLogic.
        return m_ShopLogic.OnShopBoothGetShopBoothRecordResponse(_resp, rid);
    }

    public static MessageRouteArg OnShopBoothGoodsSelledNotifyResponse(SprotoTypeBase _resp, long rid)
    {
        // The notice that goods were sold goes to ShopLogic.
        return m_ShopLogic.OnShopBoothGoodsSelledNotifyResponse(_resp, rid);
    }

    public static MessageRouteArg OnGetSelledGoodsPriceResponse(SprotoTypeBase _resp, long rid)
    {
        // The sold goods price goes to ShopLogic.
        return m_ShopLogic.OnGetSelledGoodsPriceResponse(_resp, rid);
    }
    /// <summary>
    /// 查询摊位是否有上架物品
    /// </summary>
    /// <param name="_resp"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnShopBoothAllGoodsResponse(SprotoTypeBase _resp, long rid)
    {
        // The check for listed goods goes to ShopLogic.
        return m_ShopLogic.OnShopBoothAllGoodsResponse(_resp, rid);
    }

    //新商城低价反馈
    public static MessageRouteArg GetAllShopBoothTypeResponse(SprotoTypeBase _resp, long rid)
    {
        // The booth type list with low prices goes to ShopLogic.
        return m_ShopLogic.GetAllShopBoothTypeResponse(_resp, rid);
    }

    public static MessageRouteArg OnBuyRechargeItemResponse(SprotoTypeBase _req, long rid)
    {
        // A recharge item purchase is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_req as Other_BuyRechargeItem.response);
        return null;
    }

    public static MessageRouteArg OnNewGetActivityRankResponse(SprotoTypeBase _req, long rid)
    {
        // This activity rank response is broadcast only for the logged-in role.
        // OnGetActivityRankResponse in the dungeon region sends its message to RankLogic instead.
        if (Role.curLoginRid != rid) return null;

        EventManager.SprotoBroadcastMessage(_req as Other_GetActivityRank.response);
        return null;
    }

    //保存购买信息，前端购买列表
    public static MessageRouteArg MyItemShopGoodsResponse(SprotoTypeBase _resp, long rid)
    {
        // Purchase list data goes to ShopLogic.
        return m_ShopLogic.MyItemShopGoodsResponse(_resp, rid);
    }

    //保存出售信息，前端出售，上架列表
    public static MessageRouteArg MyPetShopGoodsResponse(SprotoTypeBase _resp, long rid)
    {
        // Sale and listing data goes to ShopLogic.
        return m_ShopLogic.MyPetShopGoodsResponse(_resp, rid);
    }
    #endregion

    #region 新交易所
    public static MessageRouteArg GetNewShopBoothGoodType(SprotoTypeBase _resp, long rid)
    {
        // New exchange goods types are broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_resp as Other_GetNewShopBoothGoodType.response);
        return null;
    }

    public static MessageRouteArg GetNewShopBoothGoodInfo(SprotoTypeBase _resp, long rid)
    {
        // New exchange goods info is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_resp as Other_GetNewShopBoothGoodInfo.response);
        return null;
    }

    public static MessageRouteArg GetNewShopBoothByIndex(SprotoTypeBase _resp, long rid)
    {
        // Exchange goods by index go to ShopLogic.
        return m_ShopLogic.GetNewShopBoothByIndex(_resp, rid);
    }

    public static MessageRouteArg NewShopBuyGood(SprotoTypeBase _resp, long rid)
    {
        // Buying on the new exchange goes to ShopLogic.
        return m_ShopLogic.NewShopBuyGood(_resp, rid);
    }

    public static MessageRouteArg OnNewUploadPetDepotToAhResponse(SprotoTypeBase _req, long rid)
    {
        Other_NewUploadPetDepotToAh.response response = (_req as Other_NewUploadPetDepotToAh.response);
        // When uploading a depot pet to the exchange fails, ErrorTip 1 and 2 show tips and other
        // failures are silent.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else
        {
            if (response.ErrorTip == 1) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70658), true);
            else if (response.ErrorTip == 2) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70659), true);

        }
        return null;
    }

    public static MessageRouteArg NewNewShopGetRecordDate(SprotoTypeBase _resp, long rid)
    {
        // The record date list is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_resp as Other_NewShopGetRecordDate.response);
        return null;
    }

    public static MessageRouteArg OnNewShopGetRecord(SprotoTypeBase _resp, long rid)
    {
        // The trade record is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_resp as Other_NewShopGetRecord.response);
        return null;
    }

    public static MessageRouteArg OnNewShopGetItemPriceRecord(SprotoTypeBase _resp, long rid)
    {
        // The item price record is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_resp as Other_NewShopGetItemPriceRecord.response);
        return null;
    }

    public static MessageRouteArg OnNewShopGetPetPriceRecord(SprotoTypeBase _resp, long rid)
    {
        // The pet price record is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_resp as Other_NewShopGetPetPriceRecord.response);
        return null;
    }

    public static MessageRouteArg OnNewShopSendRedTip(SprotoTypeBase _resp, long rid)
    {
        // The red tip push arrives as the request type and is broadcast unchecked.
        EventManager.SprotoBroadcastMessage(_resp as Other_NewShopSendRedTip.request);
        return null;
    }
    #endregion

    #region 排行榜相关
    public static MessageRouteArg SendActivityRank(SprotoTypeBase _req, long rid)
    {
        // Activity rank pushes are handled by RankLogic.
        return m_RankLogic.SendActivityRank(_req, rid);
    }

    public static MessageRouteArg OnGetRankDetailInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Rank detail is broadcast only for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as Rank_GetRankDetailInfo.response);
        return null;
    }
    #endregion

    #region 副本相关
    public static MessageRouteArg OnGetActivityRankResponse(SprotoTypeBase _req, long rid)
    {
        // The activity rank response goes to RankLogic.
        return m_RankLogic.OnGetActivityRankResponse(_req, rid);
    }

    public static MessageRouteArg OnGetActivityRandFbResponse(SprotoTypeBase _req, long rid)
    {
        // The random dungeon activity response goes to RankLogic.
        return m_RankLogic.OnGetActivityRandFbResponse(_req, rid);
    }

    public static MessageRouteArg OnGetVideosResponse(SprotoTypeBase _req, long rid)
    {
        // The video list goes to RankLogic. OnGetVideos further down broadcasts an Other_GetVideos
        // response directly.
        return m_RankLogic.OnGetVideosResponse(_req, rid);
    }

    public static MessageRouteArg OnSendRankRequest(SprotoTypeBase _req, long rid)
    {
        // Rank requests go to RankLogic.
        return m_RankLogic.OnSendRankRequest(_req, rid);
    }
    
    //伙伴
    public static MessageRouteArg OnPartnerInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Partner info is handled by PartnerLogic. No other handler here uses PartnerLogic.
        return m_PartnerLogic.OnPartnerInfoResponse(_req, rid);
    }

    #endregion

    #region 活动相关
    public static MessageRouteArg OnFinishDungeoResponse(SprotoTypeBase _req, long rid)
    {
        // Finishing a dungeon is handled by DungeoLogic.
        return m_DungeoLogic.OnFinishDungeoResponse(_req, rid);
    }

    public static MessageRouteArg OnRequestRewardResponse(SprotoTypeBase _req, long rid)
    {
        // Reward requests are handled by DungeoLogic.
        return m_DungeoLogic.OnRequestRewardResponse(_req, rid);
    }

    public static MessageRouteArg OnSimRechargeResponse(SprotoTypeBase _req, long rid)
    {
        Other_simRecharge.response response = (_req as Other_simRecharge.response);
        // A failed simulated recharge shows tip 70668.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70668), true);
        return null;
    }

    public static MessageRouteArg OnTaskwaitThingCheckResponse(SprotoTypeBase _req, long rid)
    {
        // Task wait check responses are accepted and dropped without being read.
        return null;
    }

    public static MessageRouteArg OnLotteryBeginResponse(SprotoTypeBase _req, long rid)
    {
        Lottery_LotteryBegin.response response = (_req as Lottery_LotteryBegin.response);
        // The lottery begin response, and each lottery handler below it, broadcasts only on isOK
        // and shows no tip on failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        return null;
    }

    public static MessageRouteArg OnLotteryBigOrSmallResponse(SprotoTypeBase _req, long rid)
    {
        Lottery_LotteryBigOrSmall.response response = (_req as Lottery_LotteryBigOrSmall.response);
        // The big-or-small lottery result is broadcast on success only.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        return null;
    }

    public static MessageRouteArg OnLotteryDepotInfoResponse(SprotoTypeBase _req, long rid)
    {
        Lottery_LotteryDepotInfo.response response = (_req as Lottery_LotteryDepotInfo.response);
        // Lottery depot info is broadcast on success only.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        return null;
    }

    public static MessageRouteArg OnLotteryDepotGetResponse(SprotoTypeBase _req, long rid)
    {
        Lottery_LotteryDepotGet.response response = (_req as Lottery_LotteryDepotGet.response);
        // Taking from the lottery depot is broadcast on success only.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        return null;
    }

    public static MessageRouteArg OnLotteryInfoGetResponse(SprotoTypeBase _req, long rid)
    {
        Lottery_LotteryInfoGet.response response = (_req as Lottery_LotteryInfoGet.response);
        // Lottery info is broadcast on success only.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        return null;
    }
    //拉取一条数据，获取玩家的留言情况
    public static MessageRouteArg OnGetRoleMessageResponse(SprotoTypeBase _req, long rid)
    {
        // A failed message fetch shows tip 70669, which the message tip fetch also uses.
        Other_GetRoleMessage.response response = (_req as Other_GetRoleMessage.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70669), true);
        return null;
    }
    //处理玩家的留言请求
    public static MessageRouteArg OnHandleRoleMessageResponse(SprotoTypeBase _req, long rid)
    {
        // A failed message handling shows tip 70670.
        Other_HandleRoleMessage.response response = (_req as Other_HandleRoleMessage.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70670), true);
        return null;
    }
    //有新的留言被发送给客户端
    public static MessageRouteArg OnSendRoleMessageToClientResponse(SprotoTypeBase _req, long rid)
    {
        // A new message pushed to the client arrives as the request type and is broadcast
        // unchecked.
        EventManager.SprotoBroadcastMessage(_req as Other_SendRoleMessageToClient.request);
        return null;
    }

    public static MessageRouteArg OnGetRoleMessageTipResponse(SprotoTypeBase _req, long rid)
    {
        Other_GetRoleMessageTip.response response = (_req as Other_GetRoleMessageTip.response);
        // The message tip fetch is broadcast on success and shows tip 70669 on failure.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70669), true);
        return null;
    }

    /// <summary>
    /// Shows a server-chosen tip text for the logged-in role only. Nothing is broadcast.
    /// </summary>
    public static MessageRouteArg OnSystemTipResponse(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        Other_SystemTip.request request = (_req as Other_SystemTip.request);
        // The empty initial value is always replaced by one of the two branches below.
        string tip = "";
        // When paraList is present, its items become the format arguments of the lanID text; when
        // it is null, the plain text is used. For example, a list holding one name fills the first
        // placeholder of that text.
        if (request.paraList != null)
            tip = LanguageUtil.GetLanguageMsgByID(request.lanID , request.paraList.ToArray());
        else
            tip = LanguageUtil.GetLanguageMsgByID(request.lanID);
        UITool.ShowRollTipMsgBox(tip, true);
        return null;
    }

    public static MessageRouteArg OnSystemSpecilTipResponse(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        Other_SystemSpecilTip.request request = (_req as Other_SystemSpecilTip.request);
        // The special tip passes lanID and paraList to StringUtil.PareSystemTip and shows whatever
        // string it returns.
        UITool.ShowRollTipMsgBox(StringUtil.PareSystemTip(request.lanID, request.paraList), true);
        return null;
    }

    public static MessageRouteArg OnGMCMDResponse(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // GM command results are broadcast for the logged-in role only.
        EventManager.SprotoBroadcastMessage(_req as Other_GmCommand.response);
        return null;
    }

    public static MessageRouteArg OnGetFriendListResponse(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The friend list is broadcast for the logged-in role, without an isOK check.
        EventManager.SprotoBroadcastMessage(_req as Friend_GetFriendList.response);

        return null;
    }

    /// <summary>
    /// 新邮件系统添加新朋友
    /// </summary>
    /// <param name="_req"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg OnSendNewFrendRequestResponse(SprotoTypeBase _req, long rid)
    {
        // A new friend request is dropped for other roles and broadcast only on isOK.
        if (rid != Role.curLoginRid) return null;

        var response = (_req as NewEmail_SendNewFrendRequest.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnSendNewFrendRTipResponse(SprotoTypeBase _req, long rid)
    {
        // The friend red tip is broadcast for the logged-in role without an isOK check.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as NewEmail_NewFriendRedTip.response);
        return null;
    }

    public static MessageRouteArg OnSendNewEmailMsgResponse(SprotoTypeBase _req, long rid)
    {
        // The mail-sent confirmation push is broadcast as the request type for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as NewEmail_SendNewEmailMsgIsOk.request);
        return null;
    }

    public static MessageRouteArg OnSendNewEmailMsgToClientResponse(SprotoTypeBase _req, long rid)
    {
        // Mail pushed to the client is broadcast for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as NewEmail_SendNewEmailMsgToClient.request);
        return null;
    }

    public static MessageRouteArg OnGetNewEmailFriendInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Mail friend info is broadcast for the logged-in role without an isOK check.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as NewEmail_GetNewEmailFriendInfo.response);

        return null;
    }

    public static MessageRouteArg OnGetNewFrendThingsListByRidResponse(SprotoTypeBase _req, long rid)
    {
        // The friend thing list by rid is broadcast for the logged-in role without an isOK check.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as NewEmail_GetNewFrendThingsListByRid.response);

        return null;
    }

    public static MessageRouteArg OnGetNewFrendThingsInfoResponse(SprotoTypeBase _req, long rid)
    {
        // Friend thing info is broadcast for the logged-in role without an isOK check.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as NewEmail_GetNewFrendThingsInfo.response);

        return null;
    }

    public static MessageRouteArg OnGetNewFrendThingsResponse(SprotoTypeBase _req, long rid)
    {
        // Getting friend things requires both the logged-in rid and isOK before broadcasting.
        if (rid != Role.curLoginRid) return null;

        NewEmail_GetNewFrendThings.response response = (_req as NewEmail_GetNewFrendThings.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnSendStrangerEmailMsg(SprotoTypeBase _req, long rid)
    {
        // The stranger mail send response is broadcast for the logged-in role with no isOK check.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage((_req as StrangerEmail_SendStrangerEmailMsg.response));

        return null;
    }

    public static MessageRouteArg OnGetStangerList(SprotoTypeBase _req, long rid)
    {
        // The stranger list is broadcast for the logged-in role on isOK only.
        if (rid != Role.curLoginRid) return null;

        StrangerEmail_GetStangerList.response response = (_req as StrangerEmail_GetStangerList.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnCreateStangerChat(SprotoTypeBase _req, long rid)
    {
        // Creating a stranger chat is broadcast for the logged-in role on isOK only.
        if (rid != Role.curLoginRid) return null;

        StrangerEmail_CreateStangerChat.response response = (_req as StrangerEmail_CreateStangerChat.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnSendStrangerEmailMsgToRole(SprotoTypeBase _req, long rid)
    {
        // A stranger message pushed to the role arrives as the request type and is broadcast for
        // the logged-in role.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage((_req as StrangerEmail_SendStrangerEmailMsgToRole.request));

        return null;
    }

    public static MessageRouteArg OnSendStrangerEmailIsReaded(SprotoTypeBase _req, long rid)
    {
        // The stranger mail read notice is broadcast for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage((_req as StrangerEmail_SendStrangerEmailIsReaded.request));

        return null;
    }

    public static MessageRouteArg OnGetStangerMessageInfo(SprotoTypeBase _req, long rid)
    {
        // Stranger message info is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        StrangerEmail_GetStangerMessageInfo.response response = (_req as StrangerEmail_GetStangerMessageInfo.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnGetNewBlackList(SprotoTypeBase _req, long rid)
    {
        // The new blacklist is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        NewEmail_GetNewBlackList.response response = (_req as NewEmail_GetNewBlackList.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnNewBlackListManage(SprotoTypeBase _req, long rid)
    {
        // NewEmail blacklist management is broadcast on isOK for the logged-in role. The NewRole
        // form near the top of the class has no rid check.
        if (rid != Role.curLoginRid) return null;

        NewEmail_NewBlackListManage.response response = (_req as NewEmail_NewBlackListManage.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnDelFriendByProtocal(SprotoTypeBase _req, long rid)
    {
        // Deleting a friend is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        NewEmail_DelFriendByProtocal.response response = (_req as NewEmail_DelFriendByProtocal.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnDelStanger(SprotoTypeBase _req, long rid)
    {
        // Deleting a stranger is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        StrangerEmail_DelStanger.response response = (_req as StrangerEmail_DelStanger.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnGetRoleInfoListByUid(SprotoTypeBase _req, long rid)
    {
        // The role list by uid is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        NewEmail_GetRoleInfoListByUid.response response = (_req as NewEmail_GetRoleInfoListByUid.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnGetRandomPkInfoResponse(SprotoTypeBase _req, long rid)
    {
        // The RandomPkRec handlers from here down to the role status one have no rid check, so
        // they broadcast for any rid. The NewRandomPkRec variants further down do check it.
        EventManager.SprotoBroadcastMessage(_req as RandomPkRec_GetRandomPkInfo.response);

        return null;
    }

    public static MessageRouteArg OnJoinorLeaveRandomPkResponse(SprotoTypeBase _req, long rid)
    {
        // Joining or leaving random PK is broadcast for any rid.
        EventManager.SprotoBroadcastMessage(_req as RandomPkRec_JoinorLeaveRandomPk.response);

        return null;
    }

    public static MessageRouteArg OnRandomPkSendStatusResponse(SprotoTypeBase _req, long rid)
    {
        // The status push arrives as the request type and is broadcast for any rid.
        EventManager.SprotoBroadcastMessage(_req as RandomPkRec_RandomPkSendStatus.request);

        return null;
    }

    public static MessageRouteArg OnGetRandomPkNewspaperDateListResponse(SprotoTypeBase _req, long rid)
    {
        // The newspaper date list is broadcast for any rid.
        EventManager.SprotoBroadcastMessage(_req as RandomPkRec_GetRandomPkNewspaperDateList.response);

        return null;
    }

    public static MessageRouteArg OnRandomPkPaperResponse(SprotoTypeBase _req, long rid)
    {
        // The random PK paper is broadcast for any rid.
        EventManager.SprotoBroadcastMessage(_req as RandomPkRec_RandomPkPaper.response);

        return null;
    }

    //获取博弈视频接口返回，返回历史视频信息
    public static MessageRouteArg OnGetRandomPkVideosResponse(SprotoTypeBase _req, long rid)
    {
        // Past random PK videos are broadcast for any rid.
        EventManager.SprotoBroadcastMessage(_req as RandomPkRec_GetRandomPkVideos.response);

        return null;
    }

    //自己的博弈状态请求返回
    public static MessageRouteArg OnGetRandomPkRoleStatusResponse(SprotoTypeBase _req, long rid)
    {
        // The role's own random PK status is broadcast for any rid.
        EventManager.SprotoBroadcastMessage(_req as RandomPkRec_GetRandomPkRoleStatus.response);

        return null;
    }

    //增加获取博弈的轮次时间
    public static MessageRouteArg OnGetSendRandomPkLeftTurnTime(SprotoTypeBase _req, long rid)
    {
        // Unlike the other RandomPkRec handlers above, the turn time push does check rid.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as RandomPkRec_SendRandomPkLeftTurnTime.request);

        return null;
    }

    //获取博弈mvp一览表
    public static MessageRouteArg OnGetRandPkMvpRankDateInfoResponse(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The MVP rank date list is broadcast for the logged-in role only.
        EventManager.SprotoBroadcastMessage((_req as NewRank_GetRandPkMvpRankDateInfo.response));

        return null;
    }

    public static MessageRouteArg OnGetRandPkMvpRankInfoResponse(SprotoTypeBase _req, long rid)
    {
        // MVP rank info is broadcast for the logged-in role only.
        if (rid != Role.curLoginRid) return null;

        EventManager.SprotoBroadcastMessage(_req as NewRank_GetRandPkMvpRankInfo.response);

        return null;
    }

    //获取排行帮信息
    public static MessageRouteArg OnGetNewRankInfoResponse(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // New rank info is broadcast for the logged-in role only.
        EventManager.SprotoBroadcastMessage(_req as NewRank_GetNewRankInfo.response);

        return null;
    }

    public static MessageRouteArg OnGetNewEmailFriendList(SprotoTypeBase _req, long rid)
    {
        // The mail friend list is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        NewEmail_GetNewEmailFriendList.response response = (_req as NewEmail_GetNewEmailFriendList.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnChangeNewFriendRoleInfo(SprotoTypeBase _req, long rid)
    {
        // Friend role info changes are broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        NewEmail_ChangeNewFriendRoleInfo.response response = (_req as NewEmail_ChangeNewFriendRoleInfo.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnGetNewFriendRoleInfo(SprotoTypeBase _req, long rid)
    {
        // Friend role info is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        NewEmail_GetNewFriendRoleInfo.response response = (_req as NewEmail_GetNewFriendRoleInfo.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnGetNewFriendChatRecordUrl(SprotoTypeBase _req, long rid)
    {
        // The friend chat record link response is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        NewEmail_GetNewFriendChatRecordUrl.response response = (_req as NewEmail_GetNewFriendChatRecordUrl.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnSendNewEmailMsgIsReaded(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The mail read push is broadcast as the request type for the logged-in role.
        EventManager.SprotoBroadcastMessage(_req as NewEmail_SendNewEmailMsgIsReaded.request);

        return null;
    }


    public static MessageRouteArg OnGetNewSystemThingsList(SprotoTypeBase _req, long rid)
    {
        // The system thing list is broadcast on isOK for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        NewEmail_GetNewSystemThingsList.response response = (_req as NewEmail_GetNewSystemThingsList.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //获取个人档案协议
    public static MessageRouteArg OnGetPetCollectList(SprotoTypeBase _req, long rid)
    {
        // The pet collection list is broadcast on isOK for the logged-in role. Each PetCollect
        // handler below has this same shape, with both the rid and the isOK check.
        if (rid != Role.curLoginRid) return null;

        PetCollect_GetPetCollectList.response response = (_req as PetCollect_GetPetCollectList.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //增加宠物进入图鉴协议
    public static MessageRouteArg OnUploadPetCollect(SprotoTypeBase _req, long rid)
    {
        // Adding a pet to the collection is broadcast on success for the logged-in role.
        if (rid != Role.curLoginRid) return null;

        PetCollect_UploadPetCollect.response response = (_req as PetCollect_UploadPetCollect.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }  

    public static MessageRouteArg OnUploadPetCollectFromDepot(SprotoTypeBase _req, long rid)
    {
        // Adding a depot pet to the collection is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_UploadPetCollectFromDepot.response response = (_req as PetCollect_UploadPetCollectFromDepot.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //增加宠物相册协议
    public static MessageRouteArg OnUploadPetPhotoFromBag(SprotoTypeBase _req, long rid)
    {
        // Adding a bag pet photo is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_UploadPetPhotoFromBag.response response = (_req as PetCollect_UploadPetPhotoFromBag.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnGetPetPhotoList(SprotoTypeBase _req, long rid)
    {
        // The pet photo list is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_GetPetPhotoList.response response = (_req as PetCollect_GetPetPhotoList.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnUploadPetPhotoFromDepot(SprotoTypeBase _req, long rid)
    {
        // Adding a depot pet photo is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_UploadPetPhotoFromDepot.response response = (_req as PetCollect_UploadPetPhotoFromDepot.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnUploadPetPhotoFromCollect(SprotoTypeBase _req, long rid)
    {
        // Adding a photo from the collection is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_UploadPetPhotoFromCollect.response response = (_req as PetCollect_UploadPetPhotoFromCollect.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //增加宠物相册排序
    public static MessageRouteArg OnChangePetPhotoPos(SprotoTypeBase _req, long rid)
    {
        // Reordering photos is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_ChangePetPhotoPos.response response = (_req as PetCollect_ChangePetPhotoPos.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //删除宠物相册
    public static MessageRouteArg OnDeletePetPhoto(SprotoTypeBase _req, long rid)
    {
        // Deleting a photo is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_DeletePetPhoto.response response = (_req as PetCollect_DeletePetPhoto.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //获取图鉴领取奖励
    public static MessageRouteArg OnGetPetCollectReward(SprotoTypeBase _req, long rid)
    {
        // Claiming a collection reward is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_GetPetCollectReward.response response = (_req as PetCollect_GetPetCollectReward.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //获取图鉴领取奖励情况列表
    public static MessageRouteArg OnGetPetCollectRewardList(SprotoTypeBase _req, long rid)
    {
        // The reward claim list is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_GetPetCollectRewardList.response response = (_req as PetCollect_GetPetCollectRewardList.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //清除个人档案里的数据
    public static MessageRouteArg OnCleanPetCollectInfo(SprotoTypeBase _req, long rid)
    {
        // Clearing collection data is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_CleanPetCollectInfo.response response = (_req as PetCollect_CleanPetCollectInfo.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //添加照片名称
    public static MessageRouteArg OnAddPhotoName(SprotoTypeBase _req, long rid)
    {
        // Naming a photo is broadcast on success.
        if (rid != Role.curLoginRid) return null;

        PetCollect_AddPhotoName.response response = (_req as PetCollect_AddPhotoName.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }
    //快速战斗处理
    public static MessageRouteArg OnSendFastBattleHandle(SprotoTypeBase _req, long rid)
    {
        // Fast battle handling is broadcast with no rid or isOK check.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_FastBattleHandle.response));

        return null;
    }

    public static MessageRouteArg OnCreateMap(SprotoTypeBase _req, long rid)
    {
        // The map creation push arrives as the request type and is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as NewRole_CreatMap.request));

        return null;
    }

    public static MessageRouteArg OnSendManorFightStatus(SprotoTypeBase _req, long rid)
    {
        // Handles the manor fight status push for the logged-in role only. Status 1 skips the
        // broadcast and closes UIClanWarsScreen at once.
        if (Role.curLoginRid != rid) return null;

        NewManor_SendManorFightStatus.request request = (_req as NewManor_SendManorFightStatus.request);

        // Any other status is handed to CallWaiter with a condition that holds once
        // Role.Instance.isTransfering is false. The lambda captures this request, so the later
        // broadcast carries the same object.
        if (request.status != 1)
        {
            CallWaiter.CallBackByConditios(() => !Role.Instance.isTransfering, () =>
            {
                EventManager.SprotoBroadcastMessage(request);
            });
        }
        else SingletonMono<GameUIManager>.Instance.CloseUI<UIClanWarsScreen>();

        return null;
    }

    //获取家族战信息返回
    public static MessageRouteArg OnSendgetFamilyBattleInfo(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // Family battle info is broadcast for the logged-in role without an isOK check.
        EventManager.SprotoBroadcastMessage((_req as Other_getFamilyBattleInfo.response));

        return null;
    }

    public static MessageRouteArg OnSendRechargeCard(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        NewRole_RechargeCard.response response = (_req as NewRole_RechargeCard.response);
        // A recharge card success only shows tip 71227. Nothing is broadcast, and failure is
        // silent.
        if (response.isOK) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71227), true);

        return null;
    }

    public static MessageRouteArg OnSendMonthJiCardExtraGift(SprotoTypeBase _req, long rid)
    {
        NewRole_MonthJiCardExtraGift.response response = (_req as NewRole_MonthJiCardExtraGift.response);
        // The month card extra gift is broadcast on success with no rid check.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnSendGetAddChargeReward(SprotoTypeBase _req, long rid)
    {
        ReCharge_GetAddChargeReward.response response = (_req as ReCharge_GetAddChargeReward.response);
        // The accumulated charge reward is broadcast on success with no rid check.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnSendRechargeEveryGetReward(SprotoTypeBase _req, long rid)
    {
        ReCharge_rechargeEveryGetReward.response response = (_req as ReCharge_rechargeEveryGetReward.response);
        // The daily recharge reward is broadcast on success with no rid check.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg OnGetRechaegeUrl(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // The recharge link response is broadcast for the logged-in role without an isOK check.
        EventManager.SprotoBroadcastMessage((_req as Other_GetRechargeUrl.response));
        return null;
    }

    public static MessageRouteArg OnGetRechaegeCashUrl(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // The cash recharge link response is broadcast for the logged-in role.
        EventManager.SprotoBroadcastMessage((_req as Other_RechargeCashUrl.response));
        return null;
    }

    public static MessageRouteArg OnGetVideos(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // Other_GetVideos is broadcast for the logged-in role, separate from the RankLogic video
        // handler.
        EventManager.SprotoBroadcastMessage((_req as Other_GetVideos.response));
        return null;
    }

    public static MessageRouteArg OnExChangeMMItem(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        // Exchanging an MM item shows tip 71267 on success and 71130 on failure, and never
        // broadcasts.
        if((_req as Other_ExChangeMMItem.response).isOK) UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71267), true);
        else UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71130), true);
        return null;
    }

    //使用吞噬道具
    public static MessageRouteArg OneatMMItem(SprotoTypeBase _req, long rid)
    {
        if (rid != Role.curLoginRid) return null;

        Other_eatMMItem.response response = (_req as Other_eatMMItem.response);
        // The eatMMItem response is broadcast on success for the logged-in role.
        if(response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGuildApplyRoleNum(SprotoTypeBase _req, long rid)
    {
        // Turns the guild applicant count into a yes-or-no flag for the family red point, for the
        // logged-in role only.
        if (Role.curLoginRid != rid) return null;

        NewGuild_SendGuildApplyRoleNum.request response = (_req as NewGuild_SendGuildApplyRoleNum.request);

        // A missing num and a zero num both give false, while num 3 gives true. Listeners receive
        // only the flag, never the count.
        var hasApplicants = response.HasNum && response.num > 0;
        EventManager.OnRedPointFamily.BroadcastMessage(hasApplicants);

        return null;
    }

    //庄园战开启主界面
    public static MessageRouteArg SendManorFightIsOpen(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        Other_SendManorFightIsOpen.request response = (_req as Other_SendManorFightIsOpen.request);

        // The manor fight counts as open only when manorId is present and positive. A manorId of
        // 0, or none at all, broadcasts false.
        var isOpen = response.HasManorId && response.manorId > 0;
        EventManager.SendManorFightIsOpen.BroadcastMessage(isOpen);

        return null;
    }

    //庄园报纸判定
    public static MessageRouteArg SendManorFightNewspaper(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;
        // The newspaper event carries no payload, and the message body is not read.
        EventManager.OnManorFightNewsPaper.BroadcastMessage();
        return null;
    }

    public static MessageRouteArg SendTransferTo(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // The transfer response is broadcast for the logged-in role without an isOK check.
        EventManager.SprotoBroadcastMessage(_req as Transfer_TransferTo.response);

        return null;
    }

    public static MessageRouteArg OnGetUserRoleInfo(SprotoTypeBase _req, long rid)
    {
        // User role info is accepted and dropped without being read.
        return null;
    }

    /// <summary>
    /// 刷新自动任务接口返回
    /// </summary>
    public static MessageRouteArg SendRandTask(SprotoTypeBase _req, long rid)
    {
        // The refreshed auto task is broadcast for the logged-in role without an isOK check.
        if (Role.curLoginRid != rid) return null;

        EventManager.SprotoBroadcastMessage(_req as Role_RandTask.response);

        return null;
    }

    public static MessageRouteArg SendChangePetSkillPos(SprotoTypeBase _req, long rid)
    {
        // A pet skill slot change is broadcast on isOK for the logged-in role.
        if (Role.curLoginRid != rid) return null;

        NewPet_ChangePetSkillPos.response response = (_req as NewPet_ChangePetSkillPos.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //挂机系统：发送初始化挂机系统信息成功
    public static MessageRouteArg SendFastBattleSettingChange(SprotoTypeBase _req, long rid)
    {
        // The WaiGua setting handlers from here onward never check rid. This one and the ones up
        // to SendNomalSettingEatExpItem also skip the isOK check.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_FastBattleSettingChange.response));

        return null;
    }

    public static MessageRouteArg SendFastBattleSettingHpChange(SprotoTypeBase _req, long rid)
    {
        // The HP setting change is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_FastBattleSettingHpChange.response));

        return null;
    }

    public static MessageRouteArg SendFastBattleSettingMpChange(SprotoTypeBase _req, long rid)
    {
        // The MP setting change is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_FastBattleSettingMpChange.response));

        return null;
    }

    public static MessageRouteArg SendFastBattleSettingMpSkillChange(SprotoTypeBase _req, long rid)
    {
        // The MP skill setting change is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_FastBattleSettingMpSkillChange.response));

        return null;
    }

    public static MessageRouteArg SendFastBattleSettingReviveSkillChange(SprotoTypeBase _req, long rid)
    {
        // The revive skill setting change is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_FastBattleSettingReviveSkillChange.response));

        return null;
    }

    public static MessageRouteArg SendCatchPetSetting(SprotoTypeBase _req, long rid)
    {
        // The catch-pet setting is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_CatchPetSetting.response));

        return null;
    }

    public static MessageRouteArg SendCatchPetSettingDelInfo(SprotoTypeBase _req, long rid)
    {
        // Deleting catch-pet setting info is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_CatchPetSettingDelInfo.response));

        return null;
    }
    //通用设置里的处理原则
    public static MessageRouteArg SendNomalSettingHandlePet(SprotoTypeBase _req, long rid)
    {
        // The pet handling rule in the general settings is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_NomalSettingHandlePet.response));

        return null;
    }
    public static MessageRouteArg SendNomalSettingEatExpItem(SprotoTypeBase _req, long rid)
    {
        // The experience item setting is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_NomalSettingEatExpItem.response));

        return null;
    }

    //通用设置-治疗道具
    public static MessageRouteArg SendNomalSettingHandleHeal(SprotoTypeBase _req, long rid)
    {
        WaiGua_NomalSettingHandleHeal.response response = (_req as WaiGua_NomalSettingHandleHeal.response);
        // The heal item setting goes to the OnNomalSettingHandleHeal event with the response and
        // rid, without an isOK check.
        EventManager.OnNomalSettingHandleHeal.BroadcastMessage(response, rid);

        return null;
    }

    //通用设置
    public static MessageRouteArg SendHealBySkill(SprotoTypeBase _req, long rid)
    {
        NewRole_HealBySkill.response response = (_req as NewRole_HealBySkill.response);
        // Healing by skill is broadcast on success only.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendCatchPetSettingCleanDelInfo(SprotoTypeBase _req, long rid)
    {
        WaiGua_CatchPetSettingCleanDelInfo.response response = (_req as WaiGua_CatchPetSettingCleanDelInfo.response);
        // Clearing catch-pet delete info is broadcast on success only.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetAutoTalkToWorldInfo(SprotoTypeBase _req, long rid)
    {
        WaiGua_GetAutoTalkToWorldInfo.response response = (_req as WaiGua_GetAutoTalkToWorldInfo.response);
        // Auto world talk info is broadcast on success only.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendAddAutoTalkToWorldInfo(SprotoTypeBase _req, long rid)
    {
        // Adding auto world talk info is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_AddAutoTalkToWorldInfo.response));

        return null;
    }
    public static MessageRouteArg SendCatchPetFreshDelInfo(SprotoTypeBase _req, long rid)
    {
        WaiGua_CatchPetFreshDelInfo.request response = (_req as WaiGua_CatchPetFreshDelInfo.request);
        // Only petId from the pushed request is passed on, together with rid.
        EventManager.OnCatchPetFreshDelInfo.BroadcastMessage(response.petId, rid);
        return null;
    }

    public static MessageRouteArg SendAutoTalkToWorldInfoChangeIndex(SprotoTypeBase _req, long rid)
    {
        // Reordering auto world talk entries is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_AutoTalkToWorldInfoChangeIndex.response));

        return null;
    }

    public static MessageRouteArg SendAutoTalkToWorldInfoOpenOrClose(SprotoTypeBase _req, long rid)
    {
        // Turning auto world talk on or off is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_AutoTalkToWorldInfoOpenOrClose.response));

        return null;
    }

    public static MessageRouteArg SendAutoTalkToDelWorldInfo(SprotoTypeBase _req, long rid)
    {
        // Deleting auto world talk info is broadcast unchecked.
        EventManager.SprotoBroadcastMessage((_req as WaiGua_AutoTalkToDelWorldInfo.response));

        return null;
    }

    public static MessageRouteArg SendChangeTalkColor(SprotoTypeBase _req, long rid)
    {
        NewRole_ChangeTalkColor.response response = (_req as NewRole_ChangeTalkColor.response);
        // A talk color change is broadcast on success only.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetTaskInfo(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GetTaskInfo.response response = (_req as NewRoleWTask_GetTaskInfo.response);
        // Each NewRoleWTask handler from here onward broadcasts only on isOK and never checks rid.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendUploadWTask(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_UploadWTask.response response = (_req as NewRoleWTask_UploadWTask.response);
        // Uploading a WTask is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendUploadWtaskMarket(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_UploadWtaskMarket.response response = (_req as NewRoleWTask_UploadWtaskMarket.response);
        // Uploading a WTask to the market is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetWtaskMarketInfo(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GetWtaskMarketInfo.response response = (_req as NewRoleWTask_GetWtaskMarketInfo.response);
        // Market info is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetWtaskMarket(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GetWtaskMarket.response response = (_req as NewRoleWTask_GetWtaskMarket.response);
        // Taking a market WTask is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetMyDoWtask(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GetMyDoWtask.response response = (_req as NewRoleWTask_GetMyDoWtask.response);
        // The role's own WTasks are broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetMyHelpWtask(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GetMyHelpWtask.response response = (_req as NewRoleWTask_GetMyHelpWtask.response);
        // The WTasks the role helps with are broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendFinishMarketWtask(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_FinishMarketWtask.response response = (_req as NewRoleWTask_FinishMarketWtask.response);
        // Finishing a market WTask is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGiveUpMarketWtask(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GiveUpMarketWtask.response response = (_req as NewRoleWTask_GiveUpMarketWtask.response);
        // Giving up a market WTask is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetGiveUpMarketWtask(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GetGiveUpMarketWtask.response response = (_req as NewRoleWTask_GetGiveUpMarketWtask.response);
        // The given-up list is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendRestoreMarketWtask(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_RestoreMarketWtask.response response = (_req as NewRoleWTask_RestoreMarketWtask.response);
        // Restoring a market WTask is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetMyHelpWtaskUpRecord(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GetMyHelpWtaskUpRecord.response response = (_req as NewRoleWTask_GetMyHelpWtaskUpRecord.response);
        // The help upload record is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetMyHelpWtaskDoRecord(SprotoTypeBase _req, long rid)
    {
        NewRoleWTask_GetMyHelpWtaskDoRecord.response response = (_req as NewRoleWTask_GetMyHelpWtaskDoRecord.response);
        // The help do record is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendMMWatchSceneFly(SprotoTypeBase _req, long rid)
    {
        NewPet_MMWatchSceneFly.response response = (_req as NewPet_MMWatchSceneFly.response);
        // MMWatchSceneFly is broadcast on success with no rid check.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);  

        return null;
    }

    public static MessageRouteArg SendMMWatchSceneFlyOver(SprotoTypeBase _req, long rid)
    {
        NewPet_MMWatchSceneFlyOver.response response = (_req as NewPet_MMWatchSceneFlyOver.response);
        // The matching fly-over response is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendpetRandAttrGetRecord(SprotoTypeBase _req, long rid)
    {
        NewPet_petRandAttrGetRecord.response response = (_req as NewPet_petRandAttrGetRecord.response);
        // The pet random attribute record is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendpetRandAttrCale(SprotoTypeBase _req, long rid)
    {
        NewPet_petRandAttrCale.response response = (_req as NewPet_petRandAttrCale.response);
        // The random attribute calculation is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendpetRandAttrSet(SprotoTypeBase _req, long rid)
    {
        NewPet_petRandAttrSet.response response = (_req as NewPet_petRandAttrSet.response);
        // Setting random attributes is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendAutoRolePointSet(SprotoTypeBase _req, long rid)
    {
        WaiGua_AutoRolePointSet.response response = (_req as WaiGua_AutoRolePointSet.response);
        // The auto point setting is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendOneKeyMMWatch(SprotoTypeBase _req, long rid)
    {
        NewPet_OneKeyMMWatch.response response = (_req as NewPet_OneKeyMMWatch.response);
        // OneKeyMMWatch is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendAutoEatOffLineItem(SprotoTypeBase _req, long rid)
    {
        WaiGua_AutoEatOffLineItem.response response = (_req as WaiGua_AutoEatOffLineItem.response);
        // Auto-eating offline items is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendLotteryEveryRechargeDate(SprotoTypeBase _req, long rid)
    {
        Lottery_LotteryEveryRechargeDate.response response = (_req as Lottery_LotteryEveryRechargeDate.response);
        // The daily recharge lottery date is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendLotteryEveryRechargeInfo(SprotoTypeBase _req, long rid)
    {
        Lottery_LotteryEveryRechargeInfo.response response = (_req as Lottery_LotteryEveryRechargeInfo.response);
        // Daily recharge lottery info is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendLotteryEveryRechargeBuy(SprotoTypeBase _req, long rid)
    {
        Lottery_LotteryEveryRechargeBuy.response response = (_req as Lottery_LotteryEveryRechargeBuy.response);
        // A daily recharge lottery purchase is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendSetXollaPay(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // This payment setup response is broadcast for the logged-in role without an isOK check.
        EventManager.SprotoBroadcastMessage(_req as ReCharge_SetXollaPay.response);

        return null;
    }

    public static MessageRouteArg SendGetTaskFromMarket(SprotoTypeBase _req, long rid)
    {
        // The RoleTaskWTask handlers from here require the logged-in rid, and all but the upload
        // info one also require isOK.
        if (Role.curLoginRid != rid) return null;

        RoleTaskWTask_GetTaskFromMarket.response response = (_req as RoleTaskWTask_GetTaskFromMarket.response);
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendUploadWTRoleTaskToMarket(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        RoleTaskWTask_UploadWTRoleTaskToMarket.response response = (_req as RoleTaskWTask_UploadWTRoleTaskToMarket.response);
        // Uploading a role task to the market is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendfinishWTRoleTaskToMarket(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        RoleTaskWTask_finishWTRoleTaskToMarket.response response = (_req as RoleTaskWTask_finishWTRoleTaskToMarket.response);
        // Finishing a market role task is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SenddownloadWTRoleTaskToMarket(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        RoleTaskWTask_downloadWTRoleTaskToMarket.response response = (_req as RoleTaskWTask_downloadWTRoleTaskToMarket.response);
        // Taking down a market role task is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetTaskUploadInfo(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // Upload info is broadcast for the logged-in role without an isOK check.
        EventManager.SprotoBroadcastMessage(_req as RoleTaskWTask_GetTaskUploadInfo.response);
        return null;
    }

    //等级活动
    public static MessageRouteArg SendRoleLevelActivityInfo(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        Activity_RoleLevelActivityInfo.response response = (_req as Activity_RoleLevelActivityInfo.response);
        // The level activity info is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //每日补领活动
    public static MessageRouteArg SendRoleLevelActivityGetReward(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        Activity_RoleLevelActivityGetReward.response response = (_req as Activity_RoleLevelActivityGetReward.response);
        // A daily make-up reward claim is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendRoleLevelActivityRecord(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        Activity_RoleLevelActivityRecord.response response = (_req as Activity_RoleLevelActivityRecord.response);
        // The level activity record is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    //连续登录活动
    public static MessageRouteArg SendEveryDayRewardGetInfo(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // Login streak info is broadcast for the logged-in role without an isOK check.
        EventManager.SprotoBroadcastMessage(_req as Activity_EveryDayRewardGetInfo.response);

        return null;
    }

    public static MessageRouteArg SendEveryDayRewardGet(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        Activity_EveryDayRewardGet.response response = (_req as Activity_EveryDayRewardGet.response);
        // A login streak reward claim is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendEveryDayRewardGetExtra(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        Activity_EveryDayRewardGetExtra.response response = (_req as Activity_EveryDayRewardGetExtra.response);
        // A login streak extra reward claim is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetRandomPkInfo(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // The NewRandomPkRec handlers repeat the RandomPkRec ones, but they drop messages meant
        // for other roles.
        EventManager.SprotoBroadcastMessage(_req as NewRandomPkRec_GetRandomPkInfo.response);

        return null;
    }

    public static MessageRouteArg SendJoinorLeaveRandomPk(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // Joining or leaving is broadcast for the logged-in role.
        EventManager.SprotoBroadcastMessage(_req as NewRandomPkRec_JoinorLeaveRandomPk.response);

        return null;
    }

    public static MessageRouteArg SendRandomPkSendStatus(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // The status push is broadcast as the request type for the logged-in role.
        EventManager.SprotoBroadcastMessage(_req as NewRandomPkRec_RandomPkSendStatus.request);

        return null;
    }

    //获取博弈视频接口返回
    public static MessageRouteArg SendGetRandomPkVideos(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // Past videos are broadcast for the logged-in role.
        EventManager.SprotoBroadcastMessage(_req as NewRandomPkRec_GetRandomPkVideos.response);

        return null;
    }

    //自己的博弈状态请求
    public static MessageRouteArg SendGetRandomPkRoleStatus(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // The role's own status is broadcast for the logged-in role.
        EventManager.SprotoBroadcastMessage(_req as NewRandomPkRec_GetRandomPkRoleStatus.response);

        return null;
    }

    //发送轮次时间，可以计算时间
    public static MessageRouteArg SendSendRandomPkLeftTurnTime(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        // The remaining turn time push is broadcast for the logged-in role.
        EventManager.SprotoBroadcastMessage(_req as NewRandomPkRec_SendRandomPkLeftTurnTime.request);

        return null;
    }

    //新版组队信息传递 增加获取自己队伍跨地图组员信息
    public static MessageRouteArg SendGetFarTeam(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        NewRole_GetFarTeam.response response = (_req as NewRole_GetFarTeam.response);
        // Far team members under the NewRole protocol are broadcast on success for the logged-in
        // role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendJoinFarTeam(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        NewRole_JoinFarTeam.response response = (_req as NewRole_JoinFarTeam.response);
        // Joining a far team is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg GetRoleMagicInfo(SprotoTypeBase _req, long rid)
    {
        NewRole_GetRoleMagicInfo.response response = (_req as NewRole_GetRoleMagicInfo.response);
        // Magic info goes to OnGetRoleMagicInfo as three values, rid, magicKx and magicSl, only on
        // isOK and with no rid check.
        if (response.isOK) EventManager.OnGetRoleMagicInfo.BroadcastMessage(rid, response.magicKx, response.magicSl);

        return null;
    }

    public static MessageRouteArg SendJSetPayPalPay(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        ReCharge_SetPayPalPay.response response = (_req as ReCharge_SetPayPalPay.response);
        // This payment setup is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendJSetPayerMaxPay(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        ReCharge_SetPayerMax.response response = (_req as ReCharge_SetPayerMax.response);
        // This other payment setup is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg GetGetRechargeCritList(SprotoTypeBase _req, long rid)
    {
        ReCharge_GetRechargeCritList.response response = (_req as ReCharge_GetRechargeCritList.response);
        // The recharge crit list is broadcast on success with no rid check.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendRealHideMode(SprotoTypeBase _req, long rid)
    {
        NewRole_RealHideMode.response response = (_req as NewRole_RealHideMode.response);
        // The real hide mode is broadcast on success, separate from the RoleLogic hide mode
        // handler.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendPetFusion(SprotoTypeBase _req, long rid)
    {
        Pet_PetFusion.response response = (_req as Pet_PetFusion.response);
        // Pet fusion is broadcast on success.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    /// <summary>
    /// 新庄园战报名阶段
    /// </summary>
    /// <param name="_req"></param>
    /// <param name="rid"></param>
    /// <returns></returns>
    public static MessageRouteArg GetNewManorFightReg(SprotoTypeBase _req, long rid)
    {
        NewGuild_NewManorFightReg.response response = (_req as NewGuild_NewManorFightReg.response);
        // Manor fight registration is broadcast on isOK with no rid check.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg GetGetNewManorFightInfo(SprotoTypeBase _req, long rid)
    {
        NewGuild_GetNewManorFightInfo.response response = (_req as NewGuild_GetNewManorFightInfo.response);
        // New manor fight info is broadcast on isOK with no rid check.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetRankDateList(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        RechargeRankProtocl_GetRankDateList.response response = (_req as RechargeRankProtocl_GetRankDateList.response);
        // The recharge rank date list is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetRechargeRankInfo(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        RechargeRankProtocl_GetRechargeRankInfo.response response = (_req as RechargeRankProtocl_GetRechargeRankInfo.response);
        // Recharge rank info is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetPetRecycleInfo(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        NewPet_GetPetRecycleInfo.response response = (_req as NewPet_GetPetRecycleInfo.response);
        // Pet recycle info is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendGetPetFromRecycle(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        NewPet_GetPetFromRecycle.response response = (_req as NewPet_GetPetFromRecycle.response);
        // Taking a pet back from recycling is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendNewItemForNewHandle(SprotoTypeBase _req, long rid)
    {
        if (Role.curLoginRid != rid) return null;

        ItemHandle_NewItemForNewHandle.response response = (_req as ItemHandle_NewItemForNewHandle.response);
        // The new item handling response is broadcast on success for the logged-in role.
        if (response.isOK) EventManager.SprotoBroadcastMessage(response);

        return null;
    }

    public static MessageRouteArg SendOnRoleAfk(SprotoTypeBase _req, long rid)
    {
        // On a successful AFK response, the state machine switches to LoginOut before tip
        // 40000000151 shows. There is no rid check, so a success for any rid triggers it, and a
        // failure does nothing.
        if ((_req as NewRole_RoleAfk.response).isOK)
        {
            SingletonTemplate<StateMachine>.Instance.ChangeState<LoginOut>(new LoginOutParam(true));
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000151), true);
        }
        return null;
    }

    //宠物孵化增加成长值
    public static MessageRouteArg SendAddEggGrow(SprotoTypeBase _req, long rid)
    {
        NewPet_AddEggGrow.response response = (_req as NewPet_AddEggGrow.response);
        // Adding egg growth is broadcast on success only.
        if (response.isOK)
        {
            EventManager.SprotoBroadcastMessage(response);
        }
        return null;
    }

    //宠物孵化增加孵化时间
    public static MessageRouteArg SendAddEggTime(SprotoTypeBase _req, long rid)
    {
        NewPet_AddEggTime.response response = (_req as NewPet_AddEggTime.response);
        // Adding egg time is broadcast on success only.
        if (response.isOK)
        {
            EventManager.SprotoBroadcastMessage(response);
        }
        return null;
    }

    //广寒不通知
    public static MessageRouteArg SendRandAruaRequest(SprotoTypeBase _req, long rid)
    {
        NewPet_SendRandAruaRequest.request request = (_req as NewPet_SendRandAruaRequest.request);
        // The aura notice opens UIGuangHuanMesScreen only when three conditions hold: the current
        // state id equals SceneState.Gaming, no such screen is already open, and the role has a
        // pet at petIndex. If any of them fails, the notice is dropped, not queued.
        if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Gaming && SingletonMono<GameUIManager>.Instance.GetUI<UIGuangHuanMesScreen>() == null && Role.Instance.petInfos.ContainsKey(request.petIndex))
        {
            // The pet's imageId fills both the first and third screen arguments. aruaId comes
            // second, newAruaId fourth, and petIndex last.
            PetInfo info = Role.Instance.petInfos[request.petIndex];
            SingletonMono<GameUIManager>.Instance.OpenUI<UIGuangHuanMesScreen>(new UIGuangHuanMesScreenParameter(info.imageId, request.aruaId, info.imageId, request.newAruaId, request.petIndex), true);
        }
        return null;
    }
    #endregion
}
