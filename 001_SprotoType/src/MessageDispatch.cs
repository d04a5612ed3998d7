/*
 * Decodes gate-wrapped packets from each game socket driver once per frame and passes each inner
 * sproto message to the handler registered for its exact runtime type. Start fills a
 * type-to-handler dictionary with ClientReceiveProtocolMsg method groups. Update then calls
 * DispatchGameSocket, which drains up to 50 packets from every driver in the PacketGame state,
 * unwraps each GateMessage into its MessageContent list, and decodes each entry again. Replies and
 * server-pushed requests take two branches that share the lookup, call the handler with the
 * driver's key as rid, and forward the returned MessageRouteArg to MessageRoute only when that key
 * equals Role.curLoginRid. Common.dispatchRid and the static responseTime are written here as side
 * effects that other code can read.
 */
using System.Collections.Generic;
using Sproto;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 消息分发
/// </summary>
public class MessageDispatch : SingletonMono<MessageDispatch>
{
    public static bool isResponse = true;
    /// <summary>
    /// ACTION 类型
    /// </summary>
    private delegate MessageRouteArg MsgCallBack(SprotoTypeBase resp, long rid);

    /// <summary>
    /// sproto对象
    /// </summary>
    private ThreadPoolMgr m_ThreadPoolMgr = Singleton<ThreadPoolMgr>.Instance;

    /// <summary>
    ///消息map
    /// </summary>
    private Dictionary<System.Type, MsgCallBack> m_msgCallBackMap = new Dictionary<System.Type, MsgCallBack>();

    /// <summary>
    /// 业务逻辑类对象
    /// </summary>
    private RoleLogic m_RoleLogic = Singleton<RoleLogic>.Instance;
    /// <summary>
    /// These references are taken by field initializers, so each singleton's Instance getter runs
    /// when this MonoBehaviour is constructed, before Start and before any message is dispatched.
    /// </summary>
    private LoginLogic m_LoginLogic = Singleton<LoginLogic>.Instance;
    private BattleLogic m_BattleLogic = Singleton<BattleLogic>.Instance;

    private RankLogic m_RankLogic = Singleton<RankLogic>.Instance;
    private TaskLogic m_TaskLogic = Singleton<TaskLogic>.Instance;
    private ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    private TeamLogic m_TeamLogic = Singleton<TeamLogic>.Instance;
    private ChatLogic m_ChatLogic = Singleton<ChatLogic>.Instance;
    private EmailLogic m_EmailLogic = Singleton<EmailLogic>.Instance;
    private FriendLogic m_FriendLogic = Singleton<FriendLogic>.Instance;
    private GuildLogic m_GuildLogic = Singleton<GuildLogic>.Instance;
    private SystemLogic m_SystemLogic = Singleton<SystemLogic>.Instance;
    private DungeoLogic m_DungeoLogic = Singleton<DungeoLogic>.Instance;
    private PartnerLogic m_PartnerLogic = Singleton<PartnerLogic>.Instance;
    /// <summary>
    /// Holds the argument for the message being routed. It is reassigned for every handled entry
    /// inside the dispatch loop, so MessageRoute.Route always receives the value the handler just
    /// returned. Between frames the field keeps only the most recent one.
    /// </summary>
    private MessageRouteArg m_Arg;

    //客户端与服务器端交互时间
    public static float requestTime;
    /// <summary>
    /// Set to TimeUtil.GetUnixTime() whenever an inner message decodes as a response, before the
    /// handler lookup. Unmapped replies and heartbeat replies therefore move it too. Of these two
    /// fields, this class writes only responseTime.
    /// </summary>
    public static float responseTime;
        
    /// <summary>
    /// 初始化m_msg
    /// </summary>
    public void Start()
    {
        // Unity calls Start once before this component's first Update, so the map is complete
        // before DispatchGameSocket first runs. The dictionary indexer assigns rather than adds,
        // so registering a type that is already present replaces its handler instead of throwing.
        // For any type, the last assignment in this method is the one that stays. The trailing
        // comments on these lines only repeat the key.
        m_msgCallBackMap[typeof(SprotoType.Role_RoleCreate.response)] = ClientReceiveProtocolMsg.OnRoleCreateResponse;//SprotoType.Role_RoleCreate.response
        m_msgCallBackMap[typeof(SprotoType.Role_RoleLogin.response)] = ClientReceiveProtocolMsg.OnRoleLoginResponse;//SprotoType.Role_RoleLogin.response
        // This is the first key that uses a .request class. A server-initiated message like this
        // decodes into requestObj and takes the request branch. That branch skips both the
        // responseTime stamp and the UnRegisterSproto call made for replies.
        m_msgCallBackMap[typeof(SprotoType.Role_LoginComplete.request)] = ClientReceiveProtocolMsg.OnRoleLoginCompleteResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_RoleInfo.request)] = ClientReceiveProtocolMsg.OnRoleInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_HideMode.request)] = ClientReceiveProtocolMsg.OnRoleHideMode;
        // The handler names in this block end in Response even where the key is a request class.
        // Only the key's class decides which branch of DispatchGameSocket can reach the handler.
        m_msgCallBackMap[typeof(SprotoType.Role_RoleInfoList.request)] = ClientReceiveProtocolMsg.OnRoleInfoListResponse;
        // A .response key: the reply decodes into responseObj. On arrival it updates responseTime,
        // runs this handler, and then passes the object's ToString() to UnRegisterSproto before
        // any routing.
        m_msgCallBackMap[typeof(SprotoType.System_ServerList.response)] = ClientReceiveProtocolMsg.OnServerListResponse;
        m_msgCallBackMap[typeof(SprotoType.Battle_BattleInit.request)] = ClientReceiveProtocolMsg.OnBattleInitResponse;
        m_msgCallBackMap[typeof(SprotoType.Battle_BattleEnd.request)] = ClientReceiveProtocolMsg.OnBattleEndResponse;
        // Like every handler, this one runs for messages from any driver in the PacketGame state,
        // not only the logged-in role's. Only the MessageRoute.Route step is limited to
        // Role.curLoginRid, so side effects inside the handler also apply to background
        // connections.
        m_msgCallBackMap[typeof(SprotoType.Battle_BattleRoleInfo.request)] = ClientReceiveProtocolMsg.OnBattleRoleInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Task_TaskInfo.request)] = ClientReceiveProtocolMsg.OnTaskInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Item_ItemInfo.request)] = ClientReceiveProtocolMsg.OnItemInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Pet_PetInfo.request)] = ClientReceiveProtocolMsg.OnPetInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Team_TeamInfo.request)] = ClientReceiveProtocolMsg.OnTeamInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Team_TeamNotify.request)] = ClientReceiveProtocolMsg.OnTeamNotifyResponse;
        m_msgCallBackMap[typeof(SprotoType.Chat_PushMsg.request)] = ClientReceiveProtocolMsg.OnChatPushMessageResponse;
        // Entries inside one GateMessage are processed in list order. Pushes such as this command
        // sequence and the begin message below therefore reach their handlers in the order the
        // server packed them.
        m_msgCallBackMap[typeof(SprotoType.Battle_BattleCmdSeq.request)] = ClientReceiveProtocolMsg.OnBattleCmdSeqResponse;
        m_msgCallBackMap[typeof(SprotoType.Battle_BattleCmdBegin.request)] = ClientReceiveProtocolMsg.OnBattleCmdBeginResponse;
        m_msgCallBackMap[typeof(SprotoType.Email_EmailInfo.request)] = ClientReceiveProtocolMsg.OnEmailInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Friend_FriendInfo.request)] = ClientReceiveProtocolMsg.OnFriendInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Friend_FriendAddApply.request)] = ClientReceiveProtocolMsg.OnFriendAddApplyResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_GuildInfo.request)] = ClientReceiveProtocolMsg.OnGuildInfoResponse;
        // This block mixes .request and .response keys for the same feature. Whether a message
        // takes the reply or the push branch depends only on which side of RpcInfo the decoder
        // fills, not on its position here.
        m_msgCallBackMap[typeof(SprotoType.Guild_CreateGuild.response)] = ClientReceiveProtocolMsg.OnGuildCreateResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_GuildMemberInfo.response)] = ClientReceiveProtocolMsg.OnGuildMemberInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_GuildList.response)] = ClientReceiveProtocolMsg.OnGuildListResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_UpdateGuildEvent.request)] = ClientReceiveProtocolMsg.OnGuildUpdateEventResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_UpdateGuildApply.request)] = ClientReceiveProtocolMsg.OnGuildUpdateApplyListResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_GuildNotify.request)] = ClientReceiveProtocolMsg.OnGuildNotifyResponse;
        // Heartbeat replies are responses too, so each one refreshes responseTime exactly as any
        // other reply would.
        m_msgCallBackMap[typeof(SprotoType.System_Heart.response)] = ClientReceiveProtocolMsg.OnSystemHeartResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_AllGoods.response)] = ClientReceiveProtocolMsg.OnShopBoothAllGoodsResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GoodsUpDown.response)] = ClientReceiveProtocolMsg.OnShopBoothGoodsUpDownResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GoodsSelf.response)] = ClientReceiveProtocolMsg.OnShopBoothGoodsSelfResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GetFouceGoods.response)] = ClientReceiveProtocolMsg.OnShopBoothGetFouceGoodsResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_FouceGoods.response)] = ClientReceiveProtocolMsg.OnShopBoothFouceGoodsResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_BuyGoods.response)] = ClientReceiveProtocolMsg.OnShopBoothBuyGoodsResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GoodsBackOn.response)] = ClientReceiveProtocolMsg.OnShopBoothGoodsBackResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GetSellingGoods.response)] = ClientReceiveProtocolMsg.OnShopBoothGetSellingGoodsResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GetShopBoothRecord.response)] = ClientReceiveProtocolMsg.OnShopBoothGetShopBoothRecordResponse;
        // This is a push keyed on a request class in the middle of a run of ShopBooth replies. It
        // is handled without touching responseTime or UnRegisterSproto.
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GoodsSelledNotify.request)] = ClientReceiveProtocolMsg.OnShopBoothGoodsSelledNotifyResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_UpdateGuildMember.request)] = ClientReceiveProtocolMsg.OnGuildUpdateGuildMemberResponse;
        // The handler runs for the driver the push arrived on, whichever role that driver belongs
        // to. Routing to MessageRoute still happens only when that driver's key equals
        // Role.curLoginRid.
        m_msgCallBackMap[typeof(SprotoType.System_KickConnect.request)] = ClientReceiveProtocolMsg.OnSystemKickConnectResponse;
        m_msgCallBackMap[typeof(SprotoType.System_CommonNotify.request)] = ClientReceiveProtocolMsg.OnSystemCommonNotifyResponse;
        m_msgCallBackMap[typeof(SprotoType.Item_GetItemDepotByPage.response)] = ClientReceiveProtocolMsg.OnGetItemDepotByPageResponse;
        m_msgCallBackMap[typeof(SprotoType.Item_ItemDepotInfo.request)] = ClientReceiveProtocolMsg.OnItemDepotInfoRequest;
        m_msgCallBackMap[typeof(SprotoType.Item_Compose.response)] = ClientReceiveProtocolMsg.OnItemComposeResponse;
        m_msgCallBackMap[typeof(SprotoType.Item_GetItemPublicDepotByPage.response)] = ClientReceiveProtocolMsg.OnGetItemPublicDepotByPageResponse;
        m_msgCallBackMap[typeof(SprotoType.Item_ItemPublicDepotInfo.request)] = ClientReceiveProtocolMsg.OnItemPublicDepotInfoRequest;
        m_msgCallBackMap[typeof(SprotoType.Pet_GetPetDepotByPage.response)] = ClientReceiveProtocolMsg.OnGetPetDepotByPageResponse;
        m_msgCallBackMap[typeof(SprotoType.Pet_GetPetPublicDepotByPage.response)] = ClientReceiveProtocolMsg.OnGetPetPublicDepotByPageResponse;
        m_msgCallBackMap[typeof(SprotoType.NewPet_GetNewPetDepotInfo.response)] = ClientReceiveProtocolMsg.OnGetNewPetDepotInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Email_ReadEmail.response)] = ClientReceiveProtocolMsg.OnReadEmailResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_ManorFightGuildList.request)] = ClientReceiveProtocolMsg.OnManorFightGuildListResponse;
        m_msgCallBackMap[typeof(SprotoType.Battle_BattlePvPRequest.request)] = ClientReceiveProtocolMsg.OnBattlePvPRequest;

        m_msgCallBackMap[typeof(SprotoType.Task_RequestNavigate.response)] = ClientReceiveProtocolMsg.OnRequestNavigateResponse;
        // Role_DigTreasure.response is assigned again further down, to OnDigTreasureResponse. That
        // later assignment replaces this one, so OnRequestDigNavigateResponse is not the handler
        // left in the map for this key.
        m_msgCallBackMap[typeof(SprotoType.Role_DigTreasure.response)] = ClientReceiveProtocolMsg.OnRequestDigNavigateResponse;
        m_msgCallBackMap[typeof(SprotoType.Battle_BattleWatchInterrupt.request)] = ClientReceiveProtocolMsg.OnBattleWatchInterruptRequest;//SprotoType.Battle_BattleWatchInterrupt.request
        m_msgCallBackMap[typeof(SprotoType.Battle_BattleWatchCount.request)] = ClientReceiveProtocolMsg.OnBattleWatchCountRequest;//SprotoType.Battle_BattleWatchCount.request
        m_msgCallBackMap[typeof(SprotoType.Rank_GetRankDetailInfo.response)] = ClientReceiveProtocolMsg.OnGetRankDetailInfoResponse;//SprotoType.Rank_GetRankDetailInfo.response
        // Pet_PetReHeating here and Pet_newPetReHeating further down are different classes, so
        // each keeps its own handler.
        m_msgCallBackMap[typeof(SprotoType.Pet_PetReHeating.response)] = ClientReceiveProtocolMsg.OnPetReHeatingResponse;//SprotoType.Pet_PetReHeating.response
        // C# type names are case-sensitive, so Pet_UpPetStar here and Pet_petUpStar further down
        // are distinct keys. Both stay in the map with their own handlers.
        m_msgCallBackMap[typeof(SprotoType.Pet_UpPetStar.response)] = ClientReceiveProtocolMsg.UpPetStarResponse;
        m_msgCallBackMap[typeof(SprotoType.Pet_DropPet.response)] = ClientReceiveProtocolMsg.DropPetResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GetSelledGoodsPrice.response)] = ClientReceiveProtocolMsg.OnGetSelledGoodsPriceResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_TransBeginNotify.request)] = ClientReceiveProtocolMsg.OnTransBeginNotifyResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_TransOverNotify.request)] = ClientReceiveProtocolMsg.OnTransOverNotifyResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_SuspendTrans.request)] = ClientReceiveProtocolMsg.OnSuspendTransResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_NewUpload.request)] = ClientReceiveProtocolMsg.OnNewUploadResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_NewDownload.request)] = ClientReceiveProtocolMsg.OnNewDownloadResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_LockTrans.request)] = ClientReceiveProtocolMsg.OnLockTransResponse;
        m_msgCallBackMap[typeof(SprotoType.Partner_PartnerInfo.request)] = ClientReceiveProtocolMsg.OnPartnerInfoResponse;//SprotoType.partner
        m_msgCallBackMap[typeof(SprotoType.Item_InslayGem.response)] = ClientReceiveProtocolMsg.OnItemInslayGemResponse;//SprotoType.gem
        m_msgCallBackMap[typeof(SprotoType.Item_RemoveGem.response)] = ClientReceiveProtocolMsg.OnItemRemoveGemResponse;//SprotoType.gem
        m_msgCallBackMap[typeof(SprotoType.Item_NewExchangeItem.response)] = ClientReceiveProtocolMsg.OnItemNewExchangeItemResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_NewItemMake.response)] = ClientReceiveProtocolMsg.OnNewItemMakeResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_ItemBreak.response)] = ClientReceiveProtocolMsg.OnItemBreakResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_ItemEffects.request)] = ClientReceiveProtocolMsg.OnItemEffectsResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_PetEffects.request)] = ClientReceiveProtocolMsg.OnPetEffectsResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_SyncSliceChat.request)] = ClientReceiveProtocolMsg.OnSyncSliceChatRequest;//SprotoType.Syn.	
        m_msgCallBackMap[typeof(SprotoType.Team_ApplyListInfo.request)] = ClientReceiveProtocolMsg.OnApplyListInfoRequest;
        m_msgCallBackMap[typeof(SprotoType.Team_ApplyJoinTeam.response)] = ClientReceiveProtocolMsg.OnApplyJoinTeamResponse;
        m_msgCallBackMap[typeof(SprotoType.Team_ModifyTarget.response)] = ClientReceiveProtocolMsg.OnTeamModifyTargetResponse;//SprotoType.Team_ModifyTarget
        m_msgCallBackMap[typeof(SprotoType.Dungeo_FinishDungeo.request)] = ClientReceiveProtocolMsg.OnFinishDungeoResponse;
        m_msgCallBackMap[typeof(SprotoType.Dungeo_RequestReward.response)] = ClientReceiveProtocolMsg.OnRequestRewardResponse;// 取得战报上的奖励	
        m_msgCallBackMap[typeof(SprotoType.Role_GetRoleDetail.response)] = ClientReceiveProtocolMsg.OnGetRoleDetailResponse;
        m_msgCallBackMap[typeof(SprotoType.Battle_ServerClose.request)] = ClientReceiveProtocolMsg.BattleServerCloseRequest;
        m_msgCallBackMap[typeof(SprotoType.Guild_ExitManorFight.response)] = ClientReceiveProtocolMsg.OnExitManorFightResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_GetFamilyBattleList.response)] = ClientReceiveProtocolMsg.OnGetFamilyBattleListResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_GetFamilyBattleInfo.response)] = ClientReceiveProtocolMsg.OnGetFamilyBattleInfoResponse;
        // Login-related replies go through the same rid check as everything else. A reply on a
        // driver whose key differs from Role.curLoginRid still runs this handler but is not passed
        // to MessageRoute.Route.
        m_msgCallBackMap[typeof(SprotoType.System_LoginAuth.response)] = ClientReceiveProtocolMsg.OnLoginAuthResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_GetAllManorGuild.response)] = ClientReceiveProtocolMsg.OnGetAllManorGuildResponse;
        m_msgCallBackMap[typeof(SprotoType.System_DeleteRole.response)] = ClientReceiveProtocolMsg.OnDeleteRoleResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_ManorFightDetail.request)] = ClientReceiveProtocolMsg.OnManorFightDetailRequest;
        m_msgCallBackMap[typeof(SprotoType.Role_GetAllTransInfo.response)] = ClientReceiveProtocolMsg.OnGetAllTransInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Chat_Heart.response)] = ClientReceiveProtocolMsg.OnChatHeartResponse;
        m_msgCallBackMap[typeof(SprotoType.Email_EmailDeleteAll.response)] = ClientReceiveProtocolMsg.OnEmailDeleteAllResponse;
        m_msgCallBackMap[typeof(SprotoType.Guild_PkGameList.response)] = ClientReceiveProtocolMsg.OnPkGameInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.ShopBooth_GetAllShopBoothType.response)] = ClientReceiveProtocolMsg.GetAllShopBoothTypeResponse;
        m_msgCallBackMap[typeof(SprotoType.Team_TeamFarJoin.response)] = ClientReceiveProtocolMsg.OnTeamFarInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_Exit.response)] = ClientReceiveProtocolMsg.RoleExitResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_NewChangeRoleName.response)] = ClientReceiveProtocolMsg.OnChangeRoleNameResponse;
        // This overwrites the Role_DigTreasure.response entry set earlier, making
        // OnDigTreasureResponse the handler that runs for this reply.
        m_msgCallBackMap[typeof(SprotoType.Role_DigTreasure.response)] = ClientReceiveProtocolMsg.OnDigTreasureResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_SwitchSkin.response)] = ClientReceiveProtocolMsg.OnSwitchSkinResponse;
        m_msgCallBackMap[typeof(SprotoType.NewRole_NewSwitchArua.response)] = ClientReceiveProtocolMsg.OnNewSwitchAruaResponse;// 实时镜像光环
        m_msgCallBackMap[typeof(SprotoType.NewRole_NewSwitchTile.response)] = ClientReceiveProtocolMsg.OnNewSwitchTileResponse;// 切换称谓
        m_msgCallBackMap[typeof(SprotoType.NewRole_NewSwitchTrail.response)] = ClientReceiveProtocolMsg.OnNewSwitchTrailResponse;// 切换足迹
        // NewRole_BlackListManage.response and the NewEmail_NewBlackListManage.response registered
        // later are separate types, so both handlers remain reachable.
        m_msgCallBackMap[typeof(SprotoType.NewRole_BlackListManage.response)] = ClientReceiveProtocolMsg.OnNewBlackListManageResponse;

        // The RoleTrade entries mix pushes from the other side of a trade (.request) with replies
        // to this client's own calls (.response). Only the replies are passed to UnRegisterSproto.
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeRequestGet.request)] = ClientReceiveProtocolMsg.OnTradeRequestGetResponse;// 交易取得对方物品信息
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeUploadThing.response)] = ClientReceiveProtocolMsg.OnTradeUploadThingResponse;// 上传物品到选中的一栏
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeChangeThing.request)] = ClientReceiveProtocolMsg.OnTradeChangeThingResponse;// 交易中转变了上传的物品信息
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeGetItemInfo.response)] = ClientReceiveProtocolMsg.OnTradeGetItemInfoResponse;// 取得交易中物品详细信息
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeGetPetInfo.response)] = ClientReceiveProtocolMsg.OnTradeGetPetInfoResponse;// 取得交易中宠物详细信息
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeSureSend.request)] = ClientReceiveProtocolMsg.OnTradeSureSendResponse;
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeBegin.request)] = ClientReceiveProtocolMsg.OnTradeBeginResponse;
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeHandleing.request)] = ClientReceiveProtocolMsg.OnTradeHandleingResponse;// 传递交易中的信息给玩家
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_TradeStopSend.request)] = ClientReceiveProtocolMsg.OnTradeStopSendResponse;// 停止交易
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_GetTradeSaveList.response)] = ClientReceiveProtocolMsg.OnGetTradeSaveListResponse;// 取得交易存储列表
        m_msgCallBackMap[typeof(SprotoType.RoleTrade_GetTradeSaveItemPet.response)] = ClientReceiveProtocolMsg.OnGetTradeSaveItemPetResponse;// 交易提取物品
        m_msgCallBackMap[typeof(SprotoType.NewRole_UnlockCreateRoleNum.response)] = ClientReceiveProtocolMsg.OnUnlockCreateRoleNumResponse;
        // Rank_GetActivityRank.response and the Other_GetActivityRank.response registered later
        // are different classes with different handlers. Neither replaces the other.
        m_msgCallBackMap[typeof(SprotoType.Rank_GetActivityRank.response)] = ClientReceiveProtocolMsg.OnGetActivityRankResponse;// 取得活动排行榜
        m_msgCallBackMap[typeof(SprotoType.Activity_RandFb.response)] = ClientReceiveProtocolMsg.OnGetActivityRandFbResponse;
        m_msgCallBackMap[typeof(SprotoType.Activity_VideosMgr.response)] = ClientReceiveProtocolMsg.OnGetVideosResponse;
        // Item_ItemBook.response is reassigned a few lines below to OnComposeResponse, which
        // replaces ItemBookResponse for this key.
        m_msgCallBackMap[typeof(SprotoType.Item_ItemBook.response)] = ClientReceiveProtocolMsg.ItemBookResponse;
        m_msgCallBackMap[typeof(SprotoType.Item_LuckDraw.response)] = ClientReceiveProtocolMsg.LuckDrawResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_EveryDayQuestion.response)] = ClientReceiveProtocolMsg.QuestionEveryDayResponse;
        m_msgCallBackMap[typeof(SprotoType.Email_NewEmailInfo.response)] = ClientReceiveProtocolMsg.NewEmailInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_NomalHandle.response)] = ClientReceiveProtocolMsg.RoleSwitchInfo;// 自由切换
        m_msgCallBackMap[typeof(SprotoType.Other_KillPet.response)] = ClientReceiveProtocolMsg.OnKillPetResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_KillItem.response)] = ClientReceiveProtocolMsg.OnKillItemResponse;

        // This replaces the ItemBookResponse entry for the same key, so this is the handler
        // invoked when an Item_ItemBook reply arrives.
        m_msgCallBackMap[typeof(SprotoType.Item_ItemBook.response)] = ClientReceiveProtocolMsg.OnComposeResponse;

        m_msgCallBackMap[typeof(SprotoType.Role_SendBlackList.request)] = ClientReceiveProtocolMsg.OnSendBlackListRequest;// 通知客户端添加黑名单
        m_msgCallBackMap[typeof(SprotoType.Role_RoleWarp.response)] = ClientReceiveProtocolMsg.OnRoleWarpResponse;//返回的移动点

        m_msgCallBackMap[typeof(SprotoType.Role_PetBoxInfoHandle.response)] = ClientReceiveProtocolMsg.OnRolePetBoxInfo;
        m_msgCallBackMap[typeof(SprotoType.Role_SwitchRoleInfo.request)] = ClientReceiveProtocolMsg.RoleSwitchInfoRequest;

        m_msgCallBackMap[typeof(SprotoType.Rank_SendActivityRank.request)] = ClientReceiveProtocolMsg.SendActivityRank;// 活动排名
        m_msgCallBackMap[typeof(SprotoType.Rank_SendRank.request)] = ClientReceiveProtocolMsg.OnSendRankRequest;// 活动排名

        m_msgCallBackMap[typeof(SprotoType.Guild_SendGuildList.request)] = ClientReceiveProtocolMsg.OnSendGuildListResponse;
        // The NewGuild_ classes are separate types from the Guild_ ones above. For example,
        // NewGuild_NewCreateGuild.response and Guild_CreateGuild.response each keep their own
        // handler.
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewCreateGuild.response)] = ClientReceiveProtocolMsg.OnNewCreateGuildResponse;// 新建家族
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildMemberList.response)] = ClientReceiveProtocolMsg.OnNewGuildMemberListResponse;// 家族成员列表
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildInfo.response)] = ClientReceiveProtocolMsg.OnNewGuildInfoResponse;// 返回家族信息
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildChangeDeclar.response)] = ClientReceiveProtocolMsg.OnNewGuildChangeDeclarResponse;// 返回更改宣言信息
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildApplyList.response)] = ClientReceiveProtocolMsg.OnNewGuildApplyListResponse;// 返回搜索申请列表
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildApplyInGuild.response)] = ClientReceiveProtocolMsg.OnNewGuildApplyInGuildResponse;// 返回家族申请信息
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildWarInfo.response)] = ClientReceiveProtocolMsg.OnNewGuildWarInfoResponse;// 返回家族战信息
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildManorInfo.response)] = ClientReceiveProtocolMsg.OnNewGuildManorInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildJoinGuild.response)] = ClientReceiveProtocolMsg.OnNewGuildJoinGuildResponse;// 返回加入家族
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildGetOnlineCount.response)] = ClientReceiveProtocolMsg.OnNewGuildGetOnlineCountResponse;// 返回在线人数
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildChangePost.response)] = ClientReceiveProtocolMsg.OnNewGuildChangePostResponse;// 返回改变职位信息
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildSetAutoRecive.response)] = ClientReceiveProtocolMsg.OnNewGuildSetAutoReciveResponse;// 设置自动接收 
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildManorGift.response)] = ClientReceiveProtocolMsg.OnNewGuildManorGiftResponse;// 领取庄园礼包
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildExitGuild.response)] = ClientReceiveProtocolMsg.OnNewGuildExitGuildResponse;// 退出家族
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildList.response)] = ClientReceiveProtocolMsg.OnNewGuildListResponse;// 家族列表
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewGuildChangeDiyIcon.response)] = ClientReceiveProtocolMsg.OnNewGuildChangeBadgeResponse;// 家族徽章更改


        // These keys are all replies, so each one updates responseTime and is passed to
        // UnRegisterSproto once its handler has run.
        m_msgCallBackMap[typeof(SprotoType.Other_GetManorFightVideos.response)] = ClientReceiveProtocolMsg.OnGetManorFightVideosResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_GetManorFightGuildInfoList.response)] = ClientReceiveProtocolMsg.OnGetManorFightGuildInfoListResponse;

        //回应战斗详细
        m_msgCallBackMap[typeof(SprotoType.Other_GetManorFightBattleList.response)] = ClientReceiveProtocolMsg.OnGetManorFightBattleListResponse;

        m_msgCallBackMap[typeof(SprotoType.Other_GetManorFightNewspaperDateList.response)] = ClientReceiveProtocolMsg.OnGetManorFightNewspaperDateListResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_GetManorFightNewspaper.response)] = ClientReceiveProtocolMsg.OnGetManorFightNewspaperResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_GetManorFightNewspaperManorList.response)] = ClientReceiveProtocolMsg.OnGetManorFightNewspaperManorListResponse;
        // This is a server push keyed on a request class. Its handler runs whenever the push
        // arrives on any driver, without a matching client call.
        m_msgCallBackMap[typeof(SprotoType.Other_Wheather.request)] = ClientReceiveProtocolMsg.OnSystemWeatherResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_Bank.response)] = ClientReceiveProtocolMsg.BankInfo;

        m_msgCallBackMap[typeof(SprotoType.Other_MyItemShopGoods.response)] = ClientReceiveProtocolMsg.MyItemShopGoodsResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_MyPetShopGoods.response)] = ClientReceiveProtocolMsg.MyPetShopGoodsResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_GetNewShopBoothGoodType.response)] = ClientReceiveProtocolMsg.GetNewShopBoothGoodType;
        m_msgCallBackMap[typeof(SprotoType.Other_GetNewShopBoothGoodInfo.response)] = ClientReceiveProtocolMsg.GetNewShopBoothGoodInfo;
        m_msgCallBackMap[typeof(SprotoType.Other_GetNewShopGoodByIndex.response)] = ClientReceiveProtocolMsg.GetNewShopBoothByIndex;
        m_msgCallBackMap[typeof(SprotoType.Other_NewShopBuyGood.response)] = ClientReceiveProtocolMsg.NewShopBuyGood;

        m_msgCallBackMap[typeof(SprotoType.Other_BuyRechargeItem.response)] = ClientReceiveProtocolMsg.OnBuyRechargeItemResponse;

        m_msgCallBackMap[typeof(SprotoType.Role_LoopBattleFlg.request)] = ClientReceiveProtocolMsg.OnRoleLoopBattleFlg;
        // These Item_ depot replies are distinct classes from the ItemHandle_ depot replies
        // registered further down. Lookup uses the Type alone, so the prefix has no effect on
        // dispatch.
        m_msgCallBackMap[typeof(SprotoType.Item_NewItemDepotUnlock.response)] = ClientReceiveProtocolMsg.OnNewItemDepotUnlockResponse;//新包裹
        m_msgCallBackMap[typeof(SprotoType.Item_NewItemDepotSave.response)] = ClientReceiveProtocolMsg.OnNewItemDepotSaveResponse;//新包裹
        m_msgCallBackMap[typeof(SprotoType.Item_NewItemDepotGet.response)] = ClientReceiveProtocolMsg.OnNewItemDepotGetResponse;//新包裹
        m_msgCallBackMap[typeof(SprotoType.Item_PublicDepotSafeFlg.response)] = ClientReceiveProtocolMsg.OnPublicDepotSafeFlg;
        m_msgCallBackMap[typeof(SprotoType.Item_ItemChangePos.response)] = ClientReceiveProtocolMsg.OnItemChangePosResponse;
        m_msgCallBackMap[typeof(SprotoType.ItemHandle_SortItemToNewDepot.response)] = ClientReceiveProtocolMsg.OnSortItemToNewDepotResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_RolePointSave.response)] = ClientReceiveProtocolMsg.OnRolePointSaveResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_GetRolePointSave.response)] = ClientReceiveProtocolMsg.OnGetRolePointSaveResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_SwitchRoleMange.response)] = ClientReceiveProtocolMsg.OnSwitchRoleMangeResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_SwitchRoleGetInfo.response)] = ClientReceiveProtocolMsg.OnSwitchRoleGetInfoResponse;

        m_msgCallBackMap[typeof(SprotoType.Item_batchDelItem.response)] = ClientReceiveProtocolMsg.OnBatchDelItemResponse;
        m_msgCallBackMap[typeof(SprotoType.Item_ItemLock.response)] = ClientReceiveProtocolMsg.OnItemLockResponse;
        m_msgCallBackMap[typeof(SprotoType.ItemHandle_itemEquipOn.response)] = ClientReceiveProtocolMsg.OnItemEquipOnResponse;
        m_msgCallBackMap[typeof(SprotoType.ItemHandle_itemEquipOff.response)] = ClientReceiveProtocolMsg.OnItemEquipOffResponse;
        m_msgCallBackMap[typeof(SprotoType.Role_changeRoleAttribute.response)] = ClientReceiveProtocolMsg.OnChangeRoleAttributeResponse;

        m_msgCallBackMap[typeof(SprotoType.Item_oneKeyBuyItem.response)] = ClientReceiveProtocolMsg.OnOneKeyBuyItemResponse;

        //宠物
        m_msgCallBackMap[typeof(SprotoType.Pet_petUpStar.response)] = ClientReceiveProtocolMsg.OnPetUpStarResponse;
        // The entries from here on mix Pet_, NewPet_ and Other_ classes. The grouping only helps
        // reading, since the map matches on the decoded object's Type and nothing else.
        m_msgCallBackMap[typeof(SprotoType.Pet_newPetReHeating.response)] = ClientReceiveProtocolMsg.OnNewPetReHeatingResponse;
        m_msgCallBackMap[typeof(SprotoType.Pet_NewPetDepotSave.response)] = ClientReceiveProtocolMsg.OnNewPetDepotSaveResponse;
        m_msgCallBackMap[typeof(SprotoType.Pet_NewPetDepotGet.response)] = ClientReceiveProtocolMsg.OnNewPetDepotGetResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_simRecharge.response)] = ClientReceiveProtocolMsg.OnSimRechargeResponse;
        m_msgCallBackMap[typeof(SprotoType.Pet_NewPetAllegiance.response)] = ClientReceiveProtocolMsg.OnNewPetAllegianceResponse;
        m_msgCallBackMap[typeof(SprotoType.Pet_NewPetStudySkill.response)] = ClientReceiveProtocolMsg.OnNewPetStudySkillResponse;
        m_msgCallBackMap[typeof(SprotoType.Pet_NewPetDepotUnlock.response)] = ClientReceiveProtocolMsg.OnNewPetDepotUnlockResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_FastTransPet.response)] = ClientReceiveProtocolMsg.OnFastTransPetResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_GetPetSkillFromItem.response)] = ClientReceiveProtocolMsg.OnGetPetSkillFromItemResponse;
        m_msgCallBackMap[typeof(SprotoType.NewPet_UsePetNewZf.response)] = ClientReceiveProtocolMsg.OnUsePetNewZfResponse;
        m_msgCallBackMap[typeof(SprotoType.NewPet_DelPetNewZf.response)] = ClientReceiveProtocolMsg.OnDelPetNewZfResponse;
        m_msgCallBackMap[typeof(SprotoType.NewPet_UnlockPetSkillPos.response)] = ClientReceiveProtocolMsg.OnUnlockPetSkillPosResponse;

        m_msgCallBackMap[typeof(SprotoType.NewPet_GetPetFromNewDepot.response)] = ClientReceiveProtocolMsg.OnGetPetFromNewDepotResponse;
        m_msgCallBackMap[typeof(SprotoType.NewPet_SavePetToNewDepot.response)] = ClientReceiveProtocolMsg.OnSavePetToNewDepotResponse;
        // This is a request key among replies: the task check arrives as a push and takes the
        // request branch.
        m_msgCallBackMap[typeof(SprotoType.Task_TaskwaitThingCheck.request)] = ClientReceiveProtocolMsg.OnTaskwaitThingCheckResponse;

        m_msgCallBackMap[typeof(SprotoType.Other_GetActivityRank.response)] = ClientReceiveProtocolMsg.OnNewGetActivityRankResponse;// NewGetActivityRankResponse

        m_msgCallBackMap[typeof(SprotoType.Other_NewUploadPetDepotToAh.response)] = ClientReceiveProtocolMsg.OnNewUploadPetDepotToAhResponse;

        m_msgCallBackMap[typeof(SprotoType.Other_NewShopGetRecordDate.response)] = ClientReceiveProtocolMsg.NewNewShopGetRecordDate;
        m_msgCallBackMap[typeof(SprotoType.Other_NewShopGetRecord.response)] = ClientReceiveProtocolMsg.OnNewShopGetRecord;
        m_msgCallBackMap[typeof(SprotoType.Other_NewShopGetItemPriceRecord.response)] = ClientReceiveProtocolMsg.OnNewShopGetItemPriceRecord;
        m_msgCallBackMap[typeof(SprotoType.Other_NewShopGetPetPriceRecord.response)] = ClientReceiveProtocolMsg.OnNewShopGetPetPriceRecord;
        // This is the only request key among the NewShop entries. The red-tip notice arrives
        // unprompted, so nothing is passed to UnRegisterSproto for it.
        m_msgCallBackMap[typeof(SprotoType.Other_NewShopSendRedTip.request)] = ClientReceiveProtocolMsg.OnNewShopSendRedTip;
        
        // This reply is handled like any other response: it stamps responseTime and is
        // unregistered after its handler returns.
        m_msgCallBackMap[typeof(SprotoType.Other_GmCommand.response)] = ClientReceiveProtocolMsg.OnGMCMDResponse;// gm 指令

        m_msgCallBackMap[typeof(SprotoType.Other_GetRoleMessage.response)] = ClientReceiveProtocolMsg.OnGetRoleMessageResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_HandleRoleMessage.response)] = ClientReceiveProtocolMsg.OnHandleRoleMessageResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_SendRoleMessageToClient.request)] = ClientReceiveProtocolMsg.OnSendRoleMessageToClientResponse;

        m_msgCallBackMap[typeof(SprotoType.Other_GetRoleMessageTip.response)] = ClientReceiveProtocolMsg.OnGetRoleMessageTipResponse;

        m_msgCallBackMap[typeof(SprotoType.Other_SystemTip.request)] = ClientReceiveProtocolMsg.OnSystemTipResponse;
        m_msgCallBackMap[typeof(SprotoType.Other_SystemSpecilTip.request)] = ClientReceiveProtocolMsg.OnSystemSpecilTipResponse;


        // NewRole_GetRoleItem and NewRole_GetRolePet replies each have their own handler. They are
        // separate from the depot replies that follow.
        m_msgCallBackMap[typeof(SprotoType.NewRole_GetRoleItem.response)] = ClientReceiveProtocolMsg.OnGetItemInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.NewRole_GetRolePet.response)] = ClientReceiveProtocolMsg.OnGetPetInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.ItemHandle_GetNewItemDepotInfo.response)] = ClientReceiveProtocolMsg.OnGetNewItemDepotInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.ItemHandle_GetItemToNewDepot.response)] = ClientReceiveProtocolMsg.OnGetItemToNewDepotResponse;
        m_msgCallBackMap[typeof(SprotoType.ItemHandle_SaveItemToNewDepot.response)] = ClientReceiveProtocolMsg.OnSaveItemToNewDepotResponse;


        m_msgCallBackMap[typeof(SprotoType.Other_SelectItemUpEquip.response)] = ClientReceiveProtocolMsg.OnSelectItemUpEquipResponse;
        m_msgCallBackMap[typeof(SprotoType.Item_itemUpAndRand.response)] = ClientReceiveProtocolMsg.OnitemUpAndRandResponse;

        m_msgCallBackMap[typeof(SprotoType.Lottery_LotteryBegin.response)] = ClientReceiveProtocolMsg.OnLotteryBeginResponse;
        m_msgCallBackMap[typeof(SprotoType.Lottery_LotteryBigOrSmall.response)] = ClientReceiveProtocolMsg.OnLotteryBigOrSmallResponse;
        m_msgCallBackMap[typeof(SprotoType.Lottery_LotteryDepotInfo.response)] = ClientReceiveProtocolMsg.OnLotteryDepotInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.Lottery_LotteryDepotGet.response)] = ClientReceiveProtocolMsg.OnLotteryDepotGetResponse;
        m_msgCallBackMap[typeof(SprotoType.Lottery_LotteryInfoGet.response)] = ClientReceiveProtocolMsg.OnLotteryInfoGetResponse;

        // A server push: it is handled on whichever driver receives it, and routed only for the
        // current login role.
        m_msgCallBackMap[typeof(SprotoType.NewRole_CreatMap.request)] = ClientReceiveProtocolMsg.OnCreateMap;
        

        m_msgCallBackMap[typeof(SprotoType.NewManor_SendManorFightStatus.request)] = ClientReceiveProtocolMsg.OnSendManorFightStatus;
        m_msgCallBackMap[typeof(SprotoType.Other_getFamilyBattleInfo.response)] = ClientReceiveProtocolMsg.OnSendgetFamilyBattleInfo;

        m_msgCallBackMap[typeof(SprotoType.NewRole_RechargeCard.response)] = ClientReceiveProtocolMsg.OnSendRechargeCard;

        m_msgCallBackMap[typeof(SprotoType.NewRole_MonthJiCardExtraGift.response)] = ClientReceiveProtocolMsg.OnSendMonthJiCardExtraGift;


        m_msgCallBackMap[typeof(SprotoType.ReCharge_GetAddChargeReward.response)] = ClientReceiveProtocolMsg.OnSendGetAddChargeReward;
        m_msgCallBackMap[typeof(SprotoType.ReCharge_rechargeEveryGetReward.response)] = ClientReceiveProtocolMsg.OnSendRechargeEveryGetReward;
        m_msgCallBackMap[typeof(SprotoType.Other_GetRechargeUrl.response)] = ClientReceiveProtocolMsg.OnGetRechaegeUrl;
        // Friend_GetFriendList.response is separate from the NewEmail_ friend classes that follow.
        // Each of those classes needs its own entry here to be dispatched at all.
        m_msgCallBackMap[typeof(SprotoType.Friend_GetFriendList.response)] = ClientReceiveProtocolMsg.OnGetFriendListResponse;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_SendNewFrendRequest.response)] = ClientReceiveProtocolMsg.OnSendNewFrendRequestResponse;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_SendNewEmailMsgIsOk.request)] = ClientReceiveProtocolMsg.OnSendNewEmailMsgResponse;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_SendNewEmailMsgToClient.request)] = ClientReceiveProtocolMsg.OnSendNewEmailMsgToClientResponse;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewEmailFriendInfo.response)] = ClientReceiveProtocolMsg.OnGetNewEmailFriendInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewFrendThingsListByRid.response)] = ClientReceiveProtocolMsg.OnGetNewFrendThingsListByRidResponse;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewFrendThingsInfo.response)] = ClientReceiveProtocolMsg.OnGetNewFrendThingsInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewFrendThings.response)] = ClientReceiveProtocolMsg.OnGetNewFrendThingsResponse;
        m_msgCallBackMap[typeof(SprotoType.StrangerEmail_SendStrangerEmailMsg.response)] = ClientReceiveProtocolMsg.OnSendStrangerEmailMsg;
        m_msgCallBackMap[typeof(SprotoType.StrangerEmail_GetStangerList.response)] = ClientReceiveProtocolMsg.OnGetStangerList;
        m_msgCallBackMap[typeof(SprotoType.StrangerEmail_CreateStangerChat.response)] = ClientReceiveProtocolMsg.OnCreateStangerChat;
        m_msgCallBackMap[typeof(SprotoType.StrangerEmail_SendStrangerEmailMsgToRole.request)] = ClientReceiveProtocolMsg.OnSendStrangerEmailMsgToRole;
        m_msgCallBackMap[typeof(SprotoType.StrangerEmail_SendStrangerEmailIsReaded.request)] = ClientReceiveProtocolMsg.OnSendStrangerEmailIsReaded;
        m_msgCallBackMap[typeof(SprotoType.StrangerEmail_GetStangerMessageInfo.response)] = ClientReceiveProtocolMsg.OnGetStangerMessageInfo;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewBlackList.response)] = ClientReceiveProtocolMsg.OnGetNewBlackList;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_NewBlackListManage.response)] = ClientReceiveProtocolMsg.OnNewBlackListManage;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_DelFriendByProtocal.response)] = ClientReceiveProtocolMsg.OnDelFriendByProtocal;
        m_msgCallBackMap[typeof(SprotoType.StrangerEmail_DelStanger.response)] = ClientReceiveProtocolMsg.OnDelStanger;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetRoleInfoListByUid.response)] = ClientReceiveProtocolMsg.OnGetRoleInfoListByUid;

        m_msgCallBackMap[typeof(SprotoType.Other_RechargeCashUrl.response)] = ClientReceiveProtocolMsg.OnGetRechaegeCashUrl;
        m_msgCallBackMap[typeof(SprotoType.Other_GetVideos.response)] = ClientReceiveProtocolMsg.OnGetVideos;
        m_msgCallBackMap[typeof(SprotoType.Other_ExChangeMMItem.response)] = ClientReceiveProtocolMsg.OnExChangeMMItem;
        m_msgCallBackMap[typeof(SprotoType.Other_eatMMItem.response)] = ClientReceiveProtocolMsg.OneatMMItem;


        // The three pushes from here onward sit between reply registrations. Each one still takes
        // the request branch when it arrives.
        m_msgCallBackMap[typeof(SprotoType.NewGuild_SendGuildApplyRoleNum.request)] = ClientReceiveProtocolMsg.SendGuildApplyRoleNum;

        m_msgCallBackMap[typeof(SprotoType.Other_SendManorFightIsOpen.request)] = ClientReceiveProtocolMsg.SendManorFightIsOpen;

        m_msgCallBackMap[typeof(SprotoType.Other_SendManorFightNewspaper.request)] = ClientReceiveProtocolMsg.SendManorFightNewspaper;

        // The RandomPkRec_ entries mix replies with two pushes (the status and left-turn-time
        // requests).
        m_msgCallBackMap[typeof(SprotoType.RandomPkRec_GetRandomPkInfo.response)] = ClientReceiveProtocolMsg.OnGetRandomPkInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.RandomPkRec_JoinorLeaveRandomPk.response)] = ClientReceiveProtocolMsg.OnJoinorLeaveRandomPkResponse;
        m_msgCallBackMap[typeof(SprotoType.RandomPkRec_RandomPkSendStatus.request)] = ClientReceiveProtocolMsg.OnRandomPkSendStatusResponse;
        m_msgCallBackMap[typeof(SprotoType.RandomPkRec_GetRandomPkNewspaperDateList.response)] = ClientReceiveProtocolMsg.OnGetRandomPkNewspaperDateListResponse;
        m_msgCallBackMap[typeof(SprotoType.RandomPkRec_RandomPkPaper.response)] = ClientReceiveProtocolMsg.OnRandomPkPaperResponse;
        m_msgCallBackMap[typeof(SprotoType.RandomPkRec_GetRandomPkVideos.response)] = ClientReceiveProtocolMsg.OnGetRandomPkVideosResponse;
        m_msgCallBackMap[typeof(SprotoType.RandomPkRec_GetRandomPkRoleStatus.response)] = ClientReceiveProtocolMsg.OnGetRandomPkRoleStatusResponse;
        m_msgCallBackMap[typeof(SprotoType.RandomPkRec_SendRandomPkLeftTurnTime.request)] = ClientReceiveProtocolMsg.OnGetSendRandomPkLeftTurnTime;

        m_msgCallBackMap[typeof(SprotoType.NewRank_GetRandPkMvpRankDateInfo.response)] = ClientReceiveProtocolMsg.OnGetRandPkMvpRankDateInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.NewRank_GetRandPkMvpRankInfo.response)] = ClientReceiveProtocolMsg.OnGetRandPkMvpRankInfoResponse;
        m_msgCallBackMap[typeof(SprotoType.NewRank_GetNewRankInfo.response)] = ClientReceiveProtocolMsg.OnGetNewRankInfoResponse;

        m_msgCallBackMap[typeof(SprotoType.Transfer_TransferTo.response)] = ClientReceiveProtocolMsg.SendTransferTo;

        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewEmailFriendList.response)] = ClientReceiveProtocolMsg.OnGetNewEmailFriendList;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_ChangeNewFriendRoleInfo.response)] = ClientReceiveProtocolMsg.OnChangeNewFriendRoleInfo;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewFriendRoleInfo.response)] = ClientReceiveProtocolMsg.OnGetNewFriendRoleInfo;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewFriendChatRecordUrl.response)] = ClientReceiveProtocolMsg.OnGetNewFriendChatRecordUrl;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_SendNewEmailMsgIsReaded.request)] = ClientReceiveProtocolMsg.OnSendNewEmailMsgIsReaded;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_GetNewSystemThingsList.response)] = ClientReceiveProtocolMsg.OnGetNewSystemThingsList;
        m_msgCallBackMap[typeof(SprotoType.NewEmail_NewFriendRedTip.response)] = ClientReceiveProtocolMsg.OnSendNewFrendRTipResponse;
        // Every PetCollect_ key is a reply class, so each of these handlers runs only in the
        // response branch.
        m_msgCallBackMap[typeof(SprotoType.PetCollect_GetPetCollectList.response)] = ClientReceiveProtocolMsg.OnGetPetCollectList;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_UploadPetCollect.response)] = ClientReceiveProtocolMsg.OnUploadPetCollect;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_UploadPetCollectFromDepot.response)] = ClientReceiveProtocolMsg.OnUploadPetCollectFromDepot;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_GetPetPhotoList.response)] = ClientReceiveProtocolMsg.OnGetPetPhotoList;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_UploadPetPhotoFromBag.response)] = ClientReceiveProtocolMsg.OnUploadPetPhotoFromBag;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_UploadPetPhotoFromDepot.response)] = ClientReceiveProtocolMsg.OnUploadPetPhotoFromDepot;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_UploadPetPhotoFromCollect.response)] = ClientReceiveProtocolMsg.OnUploadPetPhotoFromCollect;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_ChangePetPhotoPos.response)] = ClientReceiveProtocolMsg.OnChangePetPhotoPos;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_DeletePetPhoto.response)] = ClientReceiveProtocolMsg.OnDeletePetPhoto;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_GetPetCollectReward.response)] = ClientReceiveProtocolMsg.OnGetPetCollectReward;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_GetPetCollectRewardList.response)] = ClientReceiveProtocolMsg.OnGetPetCollectRewardList;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_CleanPetCollectInfo.response)] = ClientReceiveProtocolMsg.OnCleanPetCollectInfo;
        m_msgCallBackMap[typeof(SprotoType.PetCollect_AddPhotoName.response)] = ClientReceiveProtocolMsg.OnAddPhotoName;
        m_msgCallBackMap[typeof(SprotoType.User_RoleInfo.request)] = ClientReceiveProtocolMsg.OnGetUserRoleInfo;//每次登录中转服务器返回角色信息
        m_msgCallBackMap[typeof(SprotoType.ReCharge_SetXollaPay.response)] = ClientReceiveProtocolMsg.SendSetXollaPay;
        m_msgCallBackMap[typeof(SprotoType.Role_RandTask.response)] = ClientReceiveProtocolMsg.SendRandTask;
        m_msgCallBackMap[typeof(SprotoType.NewPet_ChangePetSkillPos.response)] = ClientReceiveProtocolMsg.SendChangePetSkillPos;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_FastBattleHandle.response)] = ClientReceiveProtocolMsg.OnSendFastBattleHandle;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_FastBattleSettingChange.response)] = ClientReceiveProtocolMsg.SendFastBattleSettingChange;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_FastBattleSettingHpChange.response)] = ClientReceiveProtocolMsg.SendFastBattleSettingHpChange;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_FastBattleSettingMpChange.response)] = ClientReceiveProtocolMsg.SendFastBattleSettingMpChange;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_FastBattleSettingMpSkillChange.response)] = ClientReceiveProtocolMsg.SendFastBattleSettingMpSkillChange;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_FastBattleSettingReviveSkillChange.response)] = ClientReceiveProtocolMsg.SendFastBattleSettingReviveSkillChange;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_CatchPetSetting.response)] = ClientReceiveProtocolMsg.SendCatchPetSetting;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_CatchPetSettingDelInfo.response)] = ClientReceiveProtocolMsg.SendCatchPetSettingDelInfo;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_NomalSettingHandlePet.response)] = ClientReceiveProtocolMsg.SendNomalSettingHandlePet;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_NomalSettingEatExpItem.response)] = ClientReceiveProtocolMsg.SendNomalSettingEatExpItem;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_CatchPetSettingCleanDelInfo.response)] = ClientReceiveProtocolMsg.SendCatchPetSettingCleanDelInfo;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_GetAutoTalkToWorldInfo.response)] = ClientReceiveProtocolMsg.SendGetAutoTalkToWorldInfo;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_AddAutoTalkToWorldInfo.response)] = ClientReceiveProtocolMsg.SendAddAutoTalkToWorldInfo;
        // This is the only request key among the WaiGua_ entries. It arrives as a push and skips
        // UnRegisterSproto, while its neighbours are replies.
        m_msgCallBackMap[typeof(SprotoType.WaiGua_CatchPetFreshDelInfo.request)] = ClientReceiveProtocolMsg.SendCatchPetFreshDelInfo;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_AutoTalkToWorldInfoChangeIndex.response)] = ClientReceiveProtocolMsg.SendAutoTalkToWorldInfoChangeIndex;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_AutoTalkToWorldInfoOpenOrClose.response)] = ClientReceiveProtocolMsg.SendAutoTalkToWorldInfoOpenOrClose;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_AutoTalkToDelWorldInfo.response)] = ClientReceiveProtocolMsg.SendAutoTalkToDelWorldInfo;
        m_msgCallBackMap[typeof(SprotoType.NewRole_ChangeTalkColor.response)] = ClientReceiveProtocolMsg.SendChangeTalkColor;
        // NewRoleWTask_ here and the RoleTaskWTask_ classes further down are unrelated types as
        // far as this map is concerned. Each needs its own registration.
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GetTaskInfo.response)] = ClientReceiveProtocolMsg.SendGetTaskInfo;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_UploadWTask.response)] = ClientReceiveProtocolMsg.SendUploadWTask;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_UploadWtaskMarket.response)] = ClientReceiveProtocolMsg.SendUploadWtaskMarket;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GetWtaskMarketInfo.response)] = ClientReceiveProtocolMsg.SendGetWtaskMarketInfo;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GetWtaskMarket.response)] = ClientReceiveProtocolMsg.SendGetWtaskMarket;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GetMyDoWtask.response)] = ClientReceiveProtocolMsg.SendGetMyDoWtask;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GetMyHelpWtask.response)] = ClientReceiveProtocolMsg.SendGetMyHelpWtask;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_FinishMarketWtask.response)] = ClientReceiveProtocolMsg.SendFinishMarketWtask;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GiveUpMarketWtask.response)] = ClientReceiveProtocolMsg.SendGiveUpMarketWtask;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GetGiveUpMarketWtask.response)] = ClientReceiveProtocolMsg.SendGetGiveUpMarketWtask;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_RestoreMarketWtask.response)] = ClientReceiveProtocolMsg.SendRestoreMarketWtask;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GetMyHelpWtaskUpRecord.response)] = ClientReceiveProtocolMsg.SendGetMyHelpWtaskUpRecord;
        m_msgCallBackMap[typeof(SprotoType.NewRoleWTask_GetMyHelpWtaskDoRecord.response)] = ClientReceiveProtocolMsg.SendGetMyHelpWtaskDoRecord;
        m_msgCallBackMap[typeof(SprotoType.NewPet_MMWatchSceneFly.response)] = ClientReceiveProtocolMsg.SendMMWatchSceneFly;
        m_msgCallBackMap[typeof(SprotoType.NewPet_MMWatchSceneFlyOver.response)] = ClientReceiveProtocolMsg.SendMMWatchSceneFlyOver;
        m_msgCallBackMap[typeof(SprotoType.NewPet_petRandAttrGetRecord.response)] = ClientReceiveProtocolMsg.SendpetRandAttrGetRecord;
        m_msgCallBackMap[typeof(SprotoType.NewPet_petRandAttrCale.response)] = ClientReceiveProtocolMsg.SendpetRandAttrCale;
        m_msgCallBackMap[typeof(SprotoType.NewPet_petRandAttrSet.response)] = ClientReceiveProtocolMsg.SendpetRandAttrSet;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_AutoRolePointSet.response)] = ClientReceiveProtocolMsg.SendAutoRolePointSet;
        m_msgCallBackMap[typeof(SprotoType.NewPet_OneKeyMMWatch.response)] = ClientReceiveProtocolMsg.SendOneKeyMMWatch;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_AutoEatOffLineItem.response)] = ClientReceiveProtocolMsg.SendAutoEatOffLineItem;
        // These Lottery_ replies are separate from the Lottery_ entries registered earlier. None
        // of these keys repeats an earlier one, so nothing is overwritten.
        m_msgCallBackMap[typeof(SprotoType.Lottery_LotteryEveryRechargeDate.response)] = ClientReceiveProtocolMsg.SendLotteryEveryRechargeDate;
        m_msgCallBackMap[typeof(SprotoType.Lottery_LotteryEveryRechargeInfo.response)] = ClientReceiveProtocolMsg.SendLotteryEveryRechargeInfo;
        m_msgCallBackMap[typeof(SprotoType.Lottery_LotteryEveryRechargeBuy.response)] = ClientReceiveProtocolMsg.SendLotteryEveryRechargeBuy;
        m_msgCallBackMap[typeof(SprotoType.RoleTaskWTask_GetTaskFromMarket.response)] = ClientReceiveProtocolMsg.SendGetTaskFromMarket;
        m_msgCallBackMap[typeof(SprotoType.RoleTaskWTask_UploadWTRoleTaskToMarket.response)] = ClientReceiveProtocolMsg.SendUploadWTRoleTaskToMarket;
        m_msgCallBackMap[typeof(SprotoType.RoleTaskWTask_finishWTRoleTaskToMarket.response)] = ClientReceiveProtocolMsg.SendfinishWTRoleTaskToMarket;
        m_msgCallBackMap[typeof(SprotoType.RoleTaskWTask_downloadWTRoleTaskToMarket.response)] = ClientReceiveProtocolMsg.SenddownloadWTRoleTaskToMarket;
        m_msgCallBackMap[typeof(SprotoType.RoleTaskWTask_GetTaskUploadInfo.response)] = ClientReceiveProtocolMsg.SendGetTaskUploadInfo;
        m_msgCallBackMap[typeof(SprotoType.Activity_RoleLevelActivityInfo.response)] = ClientReceiveProtocolMsg.SendRoleLevelActivityInfo;
        m_msgCallBackMap[typeof(SprotoType.Activity_RoleLevelActivityGetReward.response)] = ClientReceiveProtocolMsg.SendRoleLevelActivityGetReward;
        m_msgCallBackMap[typeof(SprotoType.Activity_RoleLevelActivityRecord.response)] = ClientReceiveProtocolMsg.SendRoleLevelActivityRecord;
        m_msgCallBackMap[typeof(SprotoType.Activity_EveryDayRewardGetInfo.response)] = ClientReceiveProtocolMsg.SendEveryDayRewardGetInfo;
        m_msgCallBackMap[typeof(SprotoType.Activity_EveryDayRewardGet.response)] = ClientReceiveProtocolMsg.SendEveryDayRewardGet;
        m_msgCallBackMap[typeof(SprotoType.Activity_EveryDayRewardGetExtra.response)] = ClientReceiveProtocolMsg.SendEveryDayRewardGetExtra;
        m_msgCallBackMap[typeof(SprotoType.WaiGua_NomalSettingHandleHeal.response)] = ClientReceiveProtocolMsg.SendNomalSettingHandleHeal;
        m_msgCallBackMap[typeof(SprotoType.NewRole_HealBySkill.response)] = ClientReceiveProtocolMsg.SendHealBySkill;
        // NewRandomPkRec_ mirrors the RandomPkRec_ names registered earlier, but the classes are
        // distinct. Both sets coexist with different handlers, including the two request keys in
        // each set.
        m_msgCallBackMap[typeof(SprotoType.NewRandomPkRec_GetRandomPkInfo.response)] = ClientReceiveProtocolMsg.SendGetRandomPkInfo;
        m_msgCallBackMap[typeof(SprotoType.NewRandomPkRec_JoinorLeaveRandomPk.response)] = ClientReceiveProtocolMsg.SendJoinorLeaveRandomPk;
        m_msgCallBackMap[typeof(SprotoType.NewRandomPkRec_RandomPkSendStatus.request)] = ClientReceiveProtocolMsg.SendRandomPkSendStatus;
        m_msgCallBackMap[typeof(SprotoType.NewRandomPkRec_GetRandomPkVideos.response)] = ClientReceiveProtocolMsg.SendGetRandomPkVideos;
        m_msgCallBackMap[typeof(SprotoType.NewRandomPkRec_GetRandomPkRoleStatus.response)] = ClientReceiveProtocolMsg.SendGetRandomPkRoleStatus;
        m_msgCallBackMap[typeof(SprotoType.NewRandomPkRec_SendRandomPkLeftTurnTime.request)] = ClientReceiveProtocolMsg.SendSendRandomPkLeftTurnTime;

        m_msgCallBackMap[typeof(SprotoType.NewRole_GetFarTeam.response)] = ClientReceiveProtocolMsg.SendGetFarTeam;
        m_msgCallBackMap[typeof(SprotoType.NewRole_JoinFarTeam.response)] = ClientReceiveProtocolMsg.SendJoinFarTeam;
        m_msgCallBackMap[typeof(SprotoType.ReCharge_SetPayPalPay.response)] = ClientReceiveProtocolMsg.SendJSetPayPalPay;
        m_msgCallBackMap[typeof(SprotoType.ReCharge_SetPayerMax.response)] = ClientReceiveProtocolMsg.SendJSetPayerMaxPay;
        m_msgCallBackMap[typeof(SprotoType.NewRole_RealHideMode.response)] = ClientReceiveProtocolMsg.SendRealHideMode;
        // The RechargeRankProtocl_ prefix is used as it stands. Lookup matches that exact class,
        // so a message with any other spelling falls through unhandled.
        m_msgCallBackMap[typeof(SprotoType.RechargeRankProtocl_GetRankDateList.response)] = ClientReceiveProtocolMsg.SendGetRankDateList;
        m_msgCallBackMap[typeof(SprotoType.RechargeRankProtocl_GetRechargeRankInfo.response)] = ClientReceiveProtocolMsg.SendGetRechargeRankInfo;
        m_msgCallBackMap[typeof(SprotoType.NewPet_GetPetRecycleInfo.response)] = ClientReceiveProtocolMsg.SendGetPetRecycleInfo;
        m_msgCallBackMap[typeof(SprotoType.NewPet_GetPetFromRecycle.response)] = ClientReceiveProtocolMsg.SendGetPetFromRecycle;
        m_msgCallBackMap[typeof(SprotoType.ItemHandle_NewItemForNewHandle.response)] = ClientReceiveProtocolMsg.SendNewItemForNewHandle;
        m_msgCallBackMap[typeof(SprotoType.NewRole_RoleAfk.response)] = ClientReceiveProtocolMsg.SendOnRoleAfk;
        m_msgCallBackMap[typeof(SprotoType.NewPet_AddEggGrow.response)] = ClientReceiveProtocolMsg.SendAddEggGrow;
        m_msgCallBackMap[typeof(SprotoType.NewPet_AddEggTime.response)] = ClientReceiveProtocolMsg.SendAddEggTime;
        m_msgCallBackMap[typeof(SprotoType.NewPet_SendRandAruaRequest.request)] = ClientReceiveProtocolMsg.SendRandAruaRequest;
        m_msgCallBackMap[typeof(SprotoType.NewRole_GetRoleMagicInfo.response)] = ClientReceiveProtocolMsg.GetRoleMagicInfo;
        m_msgCallBackMap[typeof(SprotoType.ReCharge_GetRechargeCritList.response)] = ClientReceiveProtocolMsg.GetGetRechargeCritList;
        m_msgCallBackMap[typeof(SprotoType.NewGuild_NewManorFightReg.response)] = ClientReceiveProtocolMsg.GetNewManorFightReg;
        // This is the last registration. A new message is dispatched only after its concrete
        // decoded class is added here with a handler of the MsgCallBack shape.
        m_msgCallBackMap[typeof(SprotoType.NewGuild_GetNewManorFightInfo.response)] = ClientReceiveProtocolMsg.GetGetNewManorFightInfo;
    }

    /// <summary>
    /// 分发消息到游戏服务器
    /// </summary>
    private void DispatchGameSocket()
    {
        // Walks every driver the thread pool manager reports. Each key is the rid passed to
        // handlers, written to Common.dispatchRid and compared with Role.curLoginRid. Several role
        // connections can therefore be drained in one frame, while only one of them reaches
        // MessageRoute.
        foreach (KeyValuePair<long, SocketDriver> pair in this.m_ThreadPoolMgr.GetAllGameSocketDriver())
        {
            // Drivers in any other connection state are left untouched this frame. Their queued
            // packets wait until the state becomes PacketGame.
            if (pair.Value.m_ConnectState == SocketDriver.E_ConnectState.PacketGame)
            {
                // Caps the work at 50 packets per driver per frame, which bounds the time one
                // Update spends on a busy connection. For example, a driver holding 120 queued
                // packets is drained over three frames as 50, 50 and 20. Packets that fail to
                // unwrap also count toward the 50.
                for (int i = 0; i < 50; i++)
                {
                    // GetMessage returning null is taken to mean this driver's queue is empty for
                    // now.
                    byte[] data = pair.Value.GetMessage();

                    if (data == null)
                    {
                        // This stops reading the current driver only. The foreach continues with
                        // the next driver in the same frame.
                        break;               
                    }

                    //直接分发客户端与登录服务器、世界服务器之间的消息
                    Sproto.SprotoRpc.RpcInfo info = pair.Value.m_ClientSproto.Dispatch(data, 0);

                    // The outer packet is a GateMessage envelope. Its content list holds the inner
                    // MessageContent entries, each with its own error and encoded networkMessage.
                    // The envelope may decode as either a request or a response, and only its
                    // content is used.
                    List<SprotoType.MessageContent> lst = null;
                    if (info.requestObj != null)
                    {
                        // The cast assumes the envelope's class. Any other decoded type throws
                        // InvalidCastException here, outside the per-entry try. The exception
                        // propagates to Update, which discards it and ends this frame's dispatch
                        // for all remaining drivers.
                        lst = ((SprotoType.GateMessage.request)info.requestObj).content;
                    }
                    else if (info.responseObj != null)
                    {
                        lst = ((SprotoType.GateMessage.response)info.responseObj).content;
                    }
                    else
                    {
                        // Neither side of the RpcInfo was filled, so the packet is logged and
                        // skipped. The continue moves to the next read from the same driver, still
                        // within the 50-packet cap.
                        Debug.LogError("invalid msg type:" + data.GetType());
                        continue;
                    }

                    // Entries are handled in list order, and each one is dispatched independently
                    // of the others in the same envelope.
                    for (int j = 0; j < lst.Count; j++)
                    {
                        // An entry with an error object and a nonzero code is never decoded, while
                        // code 0 is treated as success. For example: errorCode 0 is decoded and
                        // dispatched; errorCode 12 with HasErrorCode true is broadcast and then
                        // skipped; errorCode 12 with HasErrorCode false is skipped silently.
                        if (lst[j].error != null && lst[j].error.errorCode != 0)
                        {
                            if (lst[j].error.HasErrorCode)
                            {
                                // Listeners on OnNetProtocolError receive the text and the code.
                                // This happens for errors from every driver, not only the current
                                // login role's.
                                EventManager.OnNetProtocolError.BroadcastMessage(lst[j].error.errorMessage, lst[j].error.errorCode);
                            }

                            // A skipped entry never reaches a handler or UnRegisterSproto, and
                            // nothing retries it.
                            continue;
                        }
                
                        // The try covers a single entry. An exception from decoding or from a
                        // handler is logged below, and the loop continues with the next entry of
                        // the same envelope.
                        try
                        {
                            //解包协议内容并做相应处理
                            Sproto.SprotoRpc.RpcInfo rpcInfo = pair.Value.m_ClientSproto.Dispatch(lst[j].networkMessage, 0);
                            // Set after a successful decode and before the handler runs, so
                            // handlers can read which connection the message came from. If
                            // decoding throws, the value left by the previous entry remains.
                            Common.dispatchRid = pair.Key;
                            // An entry is treated as a reply when responseObj is set. Otherwise it
                            // is treated as a server push and requestObj is used.
                            if (rpcInfo.responseObj != null)
                            {
                                // Stamped before the map lookup, so replies with no registered
                                // handler still update responseTime.
                                responseTime = TimeUtil.GetUnixTime();
                                System.Type type = rpcInfo.responseObj.GetType();
                                MsgCallBack msgCallBack = null;
                                if (m_msgCallBackMap.TryGetValue(type, out msgCallBack))
                                {
                                    // The handler runs first and may update game state before any
                                    // routing decision is made.
                                    this.m_Arg = msgCallBack(rpcInfo.responseObj, pair.Key);

                                    if (this.m_Arg == null)
                                    {
                                        this.m_Arg = new MessageRouteArg();
                                    }

                                    // responseRid is overwritten with the driver key whatever the
                                    // handler put there. MessageRoute listeners therefore always
                                    // see the connection the message arrived on.
                                    this.m_Arg.responseRid = pair.Key;

                                    // Reached only for replies that found a handler, after that
                                    // handler returned. Unmapped replies and every pushed request
                                    // never call UnRegisterSproto.
                                    SingletonTemplate<NetHepler>.Instance.UnRegisterSproto(rpcInfo.responseObj.ToString());
                                    // The handler has already run for every connection. This check
                                    // only limits MessageRoute.Route to messages from the role
                                    // currently logged in. For example, with drivers 1001 and 1002
                                    // connected and curLoginRid 1001, a reply on 1002 runs its
                                    // handler and gets responseRid 1002, but is not routed.
                                    if (pair.Key == Role.curLoginRid)
                                    {
                                        // Route receives the same concrete Type that served as the
                                        // map key, together with the argument.
                                        MessageRoute.Route(type, this.m_Arg);
                                    }
                                }
                            }
                            else
                            {
                                // Reached whenever responseObj is null. If requestObj is also
                                // null, GetType throws NullReferenceException, which the catch
                                // below logs as a dispatch error.
                                System.Type type = rpcInfo.requestObj.GetType();
                                MsgCallBack msgCallBack = null;
                                if (m_msgCallBackMap.TryGetValue(type, out msgCallBack))
                                {
                                    // Same flow as the reply branch, except that pushes get no
                                    // responseTime stamp and no UnRegisterSproto call.
                                    this.m_Arg = msgCallBack(rpcInfo.requestObj, pair.Key);

                                    if (this.m_Arg == null)
                                    {
                                        this.m_Arg = new MessageRouteArg();
                                    }

                                    this.m_Arg.responseRid = pair.Key;

                                    if (pair.Key == Role.curLoginRid)
                                    {
                                        MessageRoute.Route(type, this.m_Arg);
                                    }
                                }
                            }
                        }
                        catch (System.Exception e)
                        {
                            // Logs the message and stack trace of one entry's failure. That entry
                            // is lost, and later entries and packets are still processed.
                            Debug.LogError("sproto dispatch error:" + e.Message + "\n" + e.StackTrace);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unity calls Update once per frame while the component is enabled, so all handlers and routes
    /// run on the main thread at frame rate. Together with the cap, this limits each driver to 50
    /// envelopes per frame.
    /// </summary>
    private void Update()
    {
        // Anything escaping DispatchGameSocket, such as an envelope cast failure or an exception
        // from GetMessage or GetAllGameSocketDriver, is caught here without logging. The rest of
        // that frame's drivers are skipped, and the next Update starts the walk again from the
        // first driver.
        try
        {
            this.DispatchGameSocket();
        }
        catch (System.Exception)
        {
        }
    }
}
