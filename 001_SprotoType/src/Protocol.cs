public partial class Protocol:Sproto.ProtocolBase{
	/// <summary>
	/// Private constructor that fills the Sproto protocol tables. For each protocol it binds one
	/// numeric tag to three things: the protocol type, its nested request type, and, only when the
	/// protocol has a reply, its nested response type. Every call goes through the Protocol type
	/// name, so these are static members and whatever they record is not held by this instance. Any
	/// code that looks up a type by tag, or a tag by type, therefore relies on this constructor
	/// having run first. Entries are sorted by protocol type name in ordinal order, not by tag.
	/// </summary>
	Protocol(){
		// Each group repeats one literal tag in all of its calls. Here 168 appears in SetProtocol,
		// SetRequest and SetResponse. SetRequest and SetResponse receive only the nested body type
		// and the number, never the protocol type, so the shared tag is the only link between a
		// protocol and its bodies. Editing the tag in one of the three calls and not the others
		// would attach that body to whatever protocol owns the new number.
		Protocol.SetProtocol<AccountProtocol_CreateRoleByPhoneCode>(168);
		Protocol.SetRequest<SprotoType.AccountProtocol_CreateRoleByPhoneCode.request>(168);
		Protocol.SetResponse<SprotoType.AccountProtocol_CreateRoleByPhoneCode.response>(168);
		// Tag 169 follows 168, and this group also registers all three calls. Both
		// AccountProtocol_ entries therefore have a typed reply body bound to their tag. Any new
		// entry under this prefix goes here by name order, whatever its tag.
		Protocol.SetProtocol<AccountProtocol_NewDeleteRoleByPhoneCode>(169);
		Protocol.SetRequest<SprotoType.AccountProtocol_NewDeleteRoleByPhoneCode.request>(169);
		Protocol.SetResponse<SprotoType.AccountProtocol_NewDeleteRoleByPhoneCode.response>(169);
		// The Activity_ entries use tags 32292 to 32297 plus 31001 and 31002, and all eight
		// register a response type. Their tags run out of order here, 32296, 32297, 32295, because
		// the list follows names: "EveryDayRewardGet" sorts before "EveryDayRewardGetExtra", which
		// sorts before "EveryDayRewardGetInfo". When adding an entry, place it by name and pick
		// its tag separately.
		Protocol.SetProtocol<Activity_EveryDayRewardGet>(32296);
		Protocol.SetRequest<SprotoType.Activity_EveryDayRewardGet.request>(32296);
		Protocol.SetResponse<SprotoType.Activity_EveryDayRewardGet.response>(32296);
		// The Extra variant takes 32297, one above the plain Get at 32296, even though it is
		// listed between Get and GetInfo (32295). Lookups go by tag, so the order of these lines
		// has no effect on which type a number resolves to. It only keeps the list searchable by
		// name.
		Protocol.SetProtocol<Activity_EveryDayRewardGetExtra>(32297);
		Protocol.SetRequest<SprotoType.Activity_EveryDayRewardGetExtra.request>(32297);
		Protocol.SetResponse<SprotoType.Activity_EveryDayRewardGetExtra.response>(32297);
		Protocol.SetProtocol<Activity_EveryDayRewardGetInfo>(32295);
		Protocol.SetRequest<SprotoType.Activity_EveryDayRewardGetInfo.request>(32295);
		Protocol.SetResponse<SprotoType.Activity_EveryDayRewardGetInfo.response>(32295);
		// RandFb uses 31001 and VideosMgr uses 31002. They are the only Activity_ tags outside
		// 3229x. Both still register a response, so a reply to either has a typed body to decode
		// into.
		Protocol.SetProtocol<Activity_RandFb>(31001);
		Protocol.SetRequest<SprotoType.Activity_RandFb.request>(31001);
		Protocol.SetResponse<SprotoType.Activity_RandFb.response>(31001);
		// The three RoleLevelActivity entries are GetReward 32293, Info 32292 and Record 32294.
		// They sit together by name, and each binds a request and a response to its tag.
		Protocol.SetProtocol<Activity_RoleLevelActivityGetReward>(32293);
		Protocol.SetRequest<SprotoType.Activity_RoleLevelActivityGetReward.request>(32293);
		Protocol.SetResponse<SprotoType.Activity_RoleLevelActivityGetReward.response>(32293);
		Protocol.SetProtocol<Activity_RoleLevelActivityInfo>(32292);
		Protocol.SetRequest<SprotoType.Activity_RoleLevelActivityInfo.request>(32292);
		Protocol.SetResponse<SprotoType.Activity_RoleLevelActivityInfo.response>(32292);
		Protocol.SetProtocol<Activity_RoleLevelActivityRecord>(32294);
		Protocol.SetRequest<SprotoType.Activity_RoleLevelActivityRecord.request>(32294);
		Protocol.SetResponse<SprotoType.Activity_RoleLevelActivityRecord.response>(32294);
		Protocol.SetProtocol<Activity_VideosMgr>(31002);
		Protocol.SetRequest<SprotoType.Activity_VideosMgr.request>(31002);
		Protocol.SetResponse<SprotoType.Activity_VideosMgr.response>(31002);
		// From here the Battle_ entries mostly stop after SetRequest. Of the twenty Battle_
		// protocols, only tag 108 also registers a response type. For the other nineteen, no reply
		// body type is bound to the tag, so nothing in this table lets a reply to them be decoded
		// into a typed object.
		Protocol.SetProtocol<Battle_BattleAllInfo>(109);
		Protocol.SetRequest<SprotoType.Battle_BattleAllInfo.request>(109);
		// BattleBarrage (107) and BattleBarrageMsg (30107) differ only by the name suffix. Their
		// tags differ by exactly 30000, but each is bound separately, so changing one leaves the
		// other's mapping untouched.
		Protocol.SetProtocol<Battle_BattleBarrage>(107);
		Protocol.SetRequest<SprotoType.Battle_BattleBarrage.request>(107);
		Protocol.SetProtocol<Battle_BattleBarrageMsg>(30107);
		Protocol.SetRequest<SprotoType.Battle_BattleBarrageMsg.request>(30107);
		// CmdBegin 30105 and CmdSeq 30103 come before CreatePvP 104 because "Cmd" sorts before
		// "Create". The Battle_ tags here alternate between 101 to 109 and 30101 to 30110 purely
		// as a side effect of name order.
		Protocol.SetProtocol<Battle_BattleCmdBegin>(30105);
		Protocol.SetRequest<SprotoType.Battle_BattleCmdBegin.request>(30105);
		Protocol.SetProtocol<Battle_BattleCmdSeq>(30103);
		Protocol.SetRequest<SprotoType.Battle_BattleCmdSeq.request>(30103);
		Protocol.SetProtocol<Battle_BattleCreatePvP>(104);
		Protocol.SetRequest<SprotoType.Battle_BattleCreatePvP.request>(104);
		// BattleEnd (30104), BattleEscapeOver (103) and BattleInit (30101) are each registered
		// with only a protocol type and a request type. They follow the same two-call pattern as
		// most other Battle_ entries.
		Protocol.SetProtocol<Battle_BattleEnd>(30104);
		Protocol.SetRequest<SprotoType.Battle_BattleEnd.request>(30104);
		Protocol.SetProtocol<Battle_BattleEscapeOver>(103);
		Protocol.SetRequest<SprotoType.Battle_BattleEscapeOver.request>(103);
		Protocol.SetProtocol<Battle_BattleInit>(30101);
		Protocol.SetRequest<SprotoType.Battle_BattleInit.request>(30101);
		Protocol.SetProtocol<Battle_BattlePlayOver>(102);
		Protocol.SetRequest<SprotoType.Battle_BattlePlayOver.request>(102);
		// BattlePvPRequest at 30109 is a one-request entry, even though its name contains
		// "Request". Whether a group gets a SetResponse depends only on whether that call is
		// present, not on the protocol's name.
		Protocol.SetProtocol<Battle_BattlePvPRequest>(30109);
		Protocol.SetRequest<SprotoType.Battle_BattlePvPRequest.request>(30109);
		// Tag 108 is the only Battle_ entry with a third call. The response body for
		// BattlePvPResponse is bound to the same 108 as its request. Removing this SetResponse
		// line would leave no reply type registered for any Battle_ tag.
		Protocol.SetProtocol<Battle_BattlePvPResponse>(108);
		Protocol.SetRequest<SprotoType.Battle_BattlePvPResponse.request>(108);
		Protocol.SetResponse<SprotoType.Battle_BattlePvPResponse.response>(108);
		Protocol.SetProtocol<Battle_BattleRoleCmd>(101);
		Protocol.SetRequest<SprotoType.Battle_BattleRoleCmd.request>(101);
		Protocol.SetProtocol<Battle_BattleRoleInfo>(30102);
		Protocol.SetRequest<SprotoType.Battle_BattleRoleInfo.request>(30102);
		// The Watch entries are BattleWatch 105, BattleWatchCount 30108, BattleWatchEnd 106 and
		// BattleWatchInterrupt 30106. All four register a request type only.
		Protocol.SetProtocol<Battle_BattleWatch>(105);
		Protocol.SetRequest<SprotoType.Battle_BattleWatch.request>(105);
		Protocol.SetProtocol<Battle_BattleWatchCount>(30108);
		Protocol.SetRequest<SprotoType.Battle_BattleWatchCount.request>(30108);
		Protocol.SetProtocol<Battle_BattleWatchEnd>(106);
		Protocol.SetRequest<SprotoType.Battle_BattleWatchEnd.request>(106);
		Protocol.SetProtocol<Battle_BattleWatchInterrupt>(30106);
		Protocol.SetRequest<SprotoType.Battle_BattleWatchInterrupt.request>(30106);
		// MustExistBattle uses 32326, far from the other Battle_ tags, yet it sits among them
		// because its name starts with Battle_. ServerClose at 30110 closes the group. Neither
		// registers a response.
		Protocol.SetProtocol<Battle_MustExistBattle>(32326);
		Protocol.SetRequest<SprotoType.Battle_MustExistBattle.request>(32326);
		Protocol.SetProtocol<Battle_ServerClose>(30110);
		Protocol.SetRequest<SprotoType.Battle_ServerClose.request>(30110);
		// The Chat_ entries are BlackList 602, Heart 603, PushMsg 30451 and SendMsg 601. Only
		// Heart at 603 registers a response type, so it is the only Chat_ tag with a typed reply
		// body.
		Protocol.SetProtocol<Chat_BlackList>(602);
		Protocol.SetRequest<SprotoType.Chat_BlackList.request>(602);
		Protocol.SetProtocol<Chat_Heart>(603);
		Protocol.SetRequest<SprotoType.Chat_Heart.request>(603);
		Protocol.SetResponse<SprotoType.Chat_Heart.response>(603);
		Protocol.SetProtocol<Chat_PushMsg>(30451);
		Protocol.SetRequest<SprotoType.Chat_PushMsg.request>(30451);
		Protocol.SetProtocol<Chat_SendMsg>(601);
		Protocol.SetRequest<SprotoType.Chat_SendMsg.request>(601);
		// The Dungeo_ entries use 1001 to 1005 and 30651 to 30654. Of these nine, only
		// RequestReward at 1004 binds a response type. The rest register just the protocol and
		// request types.
		Protocol.SetProtocol<Dungeo_EnterDungeo>(1001);
		Protocol.SetRequest<SprotoType.Dungeo_EnterDungeo.request>(1001);
		Protocol.SetProtocol<Dungeo_FinishDungeo>(30651);
		Protocol.SetRequest<SprotoType.Dungeo_FinishDungeo.request>(30651);
		Protocol.SetProtocol<Dungeo_LevelNotEnough>(30654);
		Protocol.SetRequest<SprotoType.Dungeo_LevelNotEnough.request>(30654);
		Protocol.SetProtocol<Dungeo_RefuseSyncDungeoTask>(30653);
		Protocol.SetRequest<SprotoType.Dungeo_RefuseSyncDungeoTask.request>(30653);
		// RequestFinishFlag (1005) has no response type, while RequestReward (1004), listed right
		// after it, has one. The difference lies entirely in the presence of the SetResponse call
		// under 1004.
		Protocol.SetProtocol<Dungeo_RequestFinishFlag>(1005);
		Protocol.SetRequest<SprotoType.Dungeo_RequestFinishFlag.request>(1005);
		Protocol.SetProtocol<Dungeo_RequestReward>(1004);
		Protocol.SetRequest<SprotoType.Dungeo_RequestReward.request>(1004);
		Protocol.SetResponse<SprotoType.Dungeo_RequestReward.response>(1004);
		Protocol.SetProtocol<Dungeo_StopSyncTask>(1003);
		Protocol.SetRequest<SprotoType.Dungeo_StopSyncTask.request>(1003);
		Protocol.SetProtocol<Dungeo_SyncDungeoTask>(30652);
		Protocol.SetRequest<SprotoType.Dungeo_SyncDungeoTask.request>(30652);
		Protocol.SetProtocol<Dungeo_SyncTaskConfirmResult>(1002);
		Protocol.SetRequest<SprotoType.Dungeo_SyncTaskConfirmResult.request>(1002);
		// The Email_ entries use 851 to 855 plus 30601 and 30602. Response types are registered
		// for 855, 853, 30602 and 854; the entries for 852, 851 and 30601 have none. Tag 30602 has
		// a reply type while its neighbour 30601 does not, so the tag range does not predict the
		// pattern.
		Protocol.SetProtocol<Email_EmailDelete>(852);
		Protocol.SetRequest<SprotoType.Email_EmailDelete.request>(852);
		Protocol.SetProtocol<Email_EmailDeleteAll>(855);
		Protocol.SetRequest<SprotoType.Email_EmailDeleteAll.request>(855);
		Protocol.SetResponse<SprotoType.Email_EmailDeleteAll.response>(855);
		Protocol.SetProtocol<Email_EmailInfo>(30601);
		Protocol.SetRequest<SprotoType.Email_EmailInfo.request>(30601);
		Protocol.SetProtocol<Email_EmailSend>(853);
		Protocol.SetRequest<SprotoType.Email_EmailSend.request>(853);
		Protocol.SetResponse<SprotoType.Email_EmailSend.response>(853);
		Protocol.SetProtocol<Email_FetchAttach>(851);
		Protocol.SetRequest<SprotoType.Email_FetchAttach.request>(851);
		// Tag 30602 is one of only three tags between 30001 and 30999 in this table that registers
		// a response type. The other two are 30016 and 30638. Every other tag in that range is
		// bound to a request type alone.
		Protocol.SetProtocol<Email_NewEmailInfo>(30602);
		Protocol.SetRequest<SprotoType.Email_NewEmailInfo.request>(30602);
		Protocol.SetResponse<SprotoType.Email_NewEmailInfo.response>(30602);
		Protocol.SetProtocol<Email_ReadEmail>(854);
		Protocol.SetRequest<SprotoType.Email_ReadEmail.request>(854);
		Protocol.SetResponse<SprotoType.Email_ReadEmail.response>(854);
		// The Friend_ entries are ApplyFriend 904, DeleteFriend 902, FriendAddApply 30612,
		// FriendInfo 30611 and GetFriendList 905. The three 90x tags register responses; the two
		// 3061x tags do not.
		Protocol.SetProtocol<Friend_ApplyFriend>(904);
		Protocol.SetRequest<SprotoType.Friend_ApplyFriend.request>(904);
		Protocol.SetResponse<SprotoType.Friend_ApplyFriend.response>(904);
		Protocol.SetProtocol<Friend_DeleteFriend>(902);
		Protocol.SetRequest<SprotoType.Friend_DeleteFriend.request>(902);
		Protocol.SetResponse<SprotoType.Friend_DeleteFriend.response>(902);
		Protocol.SetProtocol<Friend_FriendAddApply>(30612);
		Protocol.SetRequest<SprotoType.Friend_FriendAddApply.request>(30612);
		Protocol.SetProtocol<Friend_FriendInfo>(30611);
		Protocol.SetRequest<SprotoType.Friend_FriendInfo.request>(30611);
		Protocol.SetProtocol<Friend_GetFriendList>(905);
		Protocol.SetRequest<SprotoType.Friend_GetFriendList.request>(905);
		Protocol.SetResponse<SprotoType.Friend_GetFriendList.response>(905);
		// GateMessage is the only entry bound to tag 0, with both a request and a response type.
		// It sits between Friend_ and Guild_ because of its name, which again shows the list is
		// not in tag order.
		Protocol.SetProtocol<GateMessage>(0);
		Protocol.SetRequest<SprotoType.GateMessage.request>(0);
		Protocol.SetResponse<SprotoType.GateMessage.response>(0);
		// The Guild_ block spans 951 to 982 and 30631 to 30638, thirty-nine entries in all.
		// AgreeApplyGuild 956 and ApplyGuild 955, like most 9xx entries, bind a response type. The
		// exceptions are described beside them below.
		Protocol.SetProtocol<Guild_AgreeApplyGuild>(956);
		Protocol.SetRequest<SprotoType.Guild_AgreeApplyGuild.request>(956);
		Protocol.SetResponse<SprotoType.Guild_AgreeApplyGuild.response>(956);
		Protocol.SetProtocol<Guild_ApplyGuild>(955);
		Protocol.SetRequest<SprotoType.Guild_ApplyGuild.request>(955);
		Protocol.SetResponse<SprotoType.Guild_ApplyGuild.response>(955);
		// AutoReciveModify (964), CleanApplyList (966) and DisbandGuild (954) each bind a request
		// type only. The entries around them, BuyGuildShop 977, CreateGuild 951 and DeleteBuild
		// 972, add a response type.
		Protocol.SetProtocol<Guild_AutoReciveModify>(964);
		Protocol.SetRequest<SprotoType.Guild_AutoReciveModify.request>(964);
		Protocol.SetProtocol<Guild_BuyGuildShop>(977);
		Protocol.SetRequest<SprotoType.Guild_BuyGuildShop.request>(977);
		Protocol.SetResponse<SprotoType.Guild_BuyGuildShop.response>(977);
		Protocol.SetProtocol<Guild_CleanApplyList>(966);
		Protocol.SetRequest<SprotoType.Guild_CleanApplyList.request>(966);
		Protocol.SetProtocol<Guild_CreateGuild>(951);
		Protocol.SetRequest<SprotoType.Guild_CreateGuild.request>(951);
		Protocol.SetResponse<SprotoType.Guild_CreateGuild.response>(951);
		Protocol.SetProtocol<Guild_DeleteBuild>(972);
		Protocol.SetRequest<SprotoType.Guild_DeleteBuild.request>(972);
		Protocol.SetResponse<SprotoType.Guild_DeleteBuild.response>(972);
		Protocol.SetProtocol<Guild_DisbandGuild>(954);
		Protocol.SetRequest<SprotoType.Guild_DisbandGuild.request>(954);
		// ExitManorFight 968, GetAllManorGuild 980, GetBuildTask 974, GetFamilyBattleInfo 979 and
		// GetFamilyBattleList 978 all bind request and response to their tags. They form the
		// longest unbroken run of three-call groups in the Guild_ block.
		Protocol.SetProtocol<Guild_ExitManorFight>(968);
		Protocol.SetRequest<SprotoType.Guild_ExitManorFight.request>(968);
		Protocol.SetResponse<SprotoType.Guild_ExitManorFight.response>(968);
		Protocol.SetProtocol<Guild_GetAllManorGuild>(980);
		Protocol.SetRequest<SprotoType.Guild_GetAllManorGuild.request>(980);
		Protocol.SetResponse<SprotoType.Guild_GetAllManorGuild.response>(980);
		Protocol.SetProtocol<Guild_GetBuildTask>(974);
		Protocol.SetRequest<SprotoType.Guild_GetBuildTask.request>(974);
		Protocol.SetResponse<SprotoType.Guild_GetBuildTask.response>(974);
		Protocol.SetProtocol<Guild_GetFamilyBattleInfo>(979);
		Protocol.SetRequest<SprotoType.Guild_GetFamilyBattleInfo.request>(979);
		Protocol.SetResponse<SprotoType.Guild_GetFamilyBattleInfo.response>(979);
		Protocol.SetProtocol<Guild_GetFamilyBattleList>(978);
		Protocol.SetRequest<SprotoType.Guild_GetFamilyBattleList.request>(978);
		Protocol.SetResponse<SprotoType.Guild_GetFamilyBattleList.response>(978);
		// GetGuildInfo (959), GuildExit (962), GuildInfo (30631) and GuildKick (960) register no
		// response type. GuildList (952) and GuildMemberInfo (953), which follow, do register one.
		Protocol.SetProtocol<Guild_GetGuildInfo>(959);
		Protocol.SetRequest<SprotoType.Guild_GetGuildInfo.request>(959);
		Protocol.SetProtocol<Guild_GuildExit>(962);
		Protocol.SetRequest<SprotoType.Guild_GuildExit.request>(962);
		Protocol.SetProtocol<Guild_GuildInfo>(30631);
		Protocol.SetRequest<SprotoType.Guild_GuildInfo.request>(30631);
		Protocol.SetProtocol<Guild_GuildKick>(960);
		Protocol.SetRequest<SprotoType.Guild_GuildKick.request>(960);
		Protocol.SetProtocol<Guild_GuildList>(952);
		Protocol.SetRequest<SprotoType.Guild_GuildList.request>(952);
		Protocol.SetResponse<SprotoType.Guild_GuildList.response>(952);
		Protocol.SetProtocol<Guild_GuildMemberInfo>(953);
		Protocol.SetRequest<SprotoType.Guild_GuildMemberInfo.request>(953);
		Protocol.SetResponse<SprotoType.Guild_GuildMemberInfo.response>(953);
		// GuildNotify 30632 has no response type. GuildPromotion 961 has one. InviteGuild 957 and
		// InviteGuildResponse 958 have none, even though the second name ends in "Response".
		Protocol.SetProtocol<Guild_GuildNotify>(30632);
		Protocol.SetRequest<SprotoType.Guild_GuildNotify.request>(30632);
		Protocol.SetProtocol<Guild_GuildPromotion>(961);
		Protocol.SetRequest<SprotoType.Guild_GuildPromotion.request>(961);
		Protocol.SetResponse<SprotoType.Guild_GuildPromotion.response>(961);
		Protocol.SetProtocol<Guild_InviteGuild>(957);
		Protocol.SetRequest<SprotoType.Guild_InviteGuild.request>(957);
		Protocol.SetProtocol<Guild_InviteGuildResponse>(958);
		Protocol.SetRequest<SprotoType.Guild_InviteGuildResponse.request>(958);
		// LevelUpBuild 971, MakeRideInvite 969 and ManorCallResponse 967 each bind a response
		// type. Their tags descend while their names ascend, which is consistent with name-ordered
		// placement.
		Protocol.SetProtocol<Guild_LevelUpBuild>(971);
		Protocol.SetRequest<SprotoType.Guild_LevelUpBuild.request>(971);
		Protocol.SetResponse<SprotoType.Guild_LevelUpBuild.response>(971);
		Protocol.SetProtocol<Guild_MakeRideInvite>(969);
		Protocol.SetRequest<SprotoType.Guild_MakeRideInvite.request>(969);
		Protocol.SetResponse<SprotoType.Guild_MakeRideInvite.response>(969);
		Protocol.SetProtocol<Guild_ManorCallResponse>(967);
		Protocol.SetRequest<SprotoType.Guild_ManorCallResponse.request>(967);
		Protocol.SetResponse<SprotoType.Guild_ManorCallResponse.response>(967);
		// ManorFightDetail 30636 and ManorFightGuildList 30637 register a request only. PkGameList
		// at 30638, further down, registers a response, which makes it an exception among the
		// 3063x Guild_ tags.
		Protocol.SetProtocol<Guild_ManorFightDetail>(30636);
		Protocol.SetRequest<SprotoType.Guild_ManorFightDetail.request>(30636);
		Protocol.SetProtocol<Guild_ManorFightGuildList>(30637);
		Protocol.SetRequest<SprotoType.Guild_ManorFightGuildList.request>(30637);
		// ModifyDeclare (981) binds a request only, and MoveBuild (976) binds both. Between these
		// and PkGameList, the layout keeps to strict ordinal name order: "ModifyDeclare",
		// "MoveBuild", "PkGameList", "PlaceBuild".
		Protocol.SetProtocol<Guild_ModifyDeclare>(981);
		Protocol.SetRequest<SprotoType.Guild_ModifyDeclare.request>(981);
		Protocol.SetProtocol<Guild_MoveBuild>(976);
		Protocol.SetRequest<SprotoType.Guild_MoveBuild.request>(976);
		Protocol.SetResponse<SprotoType.Guild_MoveBuild.response>(976);
		Protocol.SetProtocol<Guild_PkGameList>(30638);
		Protocol.SetRequest<SprotoType.Guild_PkGameList.request>(30638);
		Protocol.SetResponse<SprotoType.Guild_PkGameList.response>(30638);
		Protocol.SetProtocol<Guild_PlaceBuild>(975);
		Protocol.SetRequest<SprotoType.Guild_PlaceBuild.request>(975);
		Protocol.SetResponse<SprotoType.Guild_PlaceBuild.response>(975);
		// RefreshApplyList 965, RefuseApplyGuild 963, SendGuildList 982 and the three UpdateGuild
		// entries (30634, 30633, 30635) register no response types. WarpGuildMap at 970 is the
		// last Guild_ entry and does register one.
		Protocol.SetProtocol<Guild_RefreshApplyList>(965);
		Protocol.SetRequest<SprotoType.Guild_RefreshApplyList.request>(965);
		Protocol.SetProtocol<Guild_RefuseApplyGuild>(963);
		Protocol.SetRequest<SprotoType.Guild_RefuseApplyGuild.request>(963);
		Protocol.SetProtocol<Guild_SendGuildList>(982);
		Protocol.SetRequest<SprotoType.Guild_SendGuildList.request>(982);
		Protocol.SetProtocol<Guild_UpdateGuildApply>(30634);
		Protocol.SetRequest<SprotoType.Guild_UpdateGuildApply.request>(30634);
		Protocol.SetProtocol<Guild_UpdateGuildEvent>(30633);
		Protocol.SetRequest<SprotoType.Guild_UpdateGuildEvent.request>(30633);
		Protocol.SetProtocol<Guild_UpdateGuildMember>(30635);
		Protocol.SetRequest<SprotoType.Guild_UpdateGuildMember.request>(30635);
		Protocol.SetProtocol<Guild_WarpGuildMap>(970);
		Protocol.SetRequest<SprotoType.Guild_WarpGuildMap.request>(970);
		Protocol.SetResponse<SprotoType.Guild_WarpGuildMap.response>(970);
		// All eight ItemHandle_ entries register a response type. Their tags are 32174 to 32177,
		// 32320, 32081, 32082 and 32137. The lowercase names "itemEquipOff", "itemEquipOn" and
		// "oneKeyOpenPic" come after "SortItemToNewDepot" because ordinal comparison puts
		// lowercase letters after uppercase ones.
		Protocol.SetProtocol<ItemHandle_GetItemToNewDepot>(32175);
		Protocol.SetRequest<SprotoType.ItemHandle_GetItemToNewDepot.request>(32175);
		Protocol.SetResponse<SprotoType.ItemHandle_GetItemToNewDepot.response>(32175);
		Protocol.SetProtocol<ItemHandle_GetNewItemDepotInfo>(32174);
		Protocol.SetRequest<SprotoType.ItemHandle_GetNewItemDepotInfo.request>(32174);
		Protocol.SetResponse<SprotoType.ItemHandle_GetNewItemDepotInfo.response>(32174);
		Protocol.SetProtocol<ItemHandle_NewItemForNewHandle>(32320);
		Protocol.SetRequest<SprotoType.ItemHandle_NewItemForNewHandle.request>(32320);
		Protocol.SetResponse<SprotoType.ItemHandle_NewItemForNewHandle.response>(32320);
		Protocol.SetProtocol<ItemHandle_SaveItemToNewDepot>(32176);
		Protocol.SetRequest<SprotoType.ItemHandle_SaveItemToNewDepot.request>(32176);
		Protocol.SetResponse<SprotoType.ItemHandle_SaveItemToNewDepot.response>(32176);
		Protocol.SetProtocol<ItemHandle_SortItemToNewDepot>(32177);
		Protocol.SetRequest<SprotoType.ItemHandle_SortItemToNewDepot.request>(32177);
		Protocol.SetResponse<SprotoType.ItemHandle_SortItemToNewDepot.response>(32177);
		// itemEquipOff is 32082 and itemEquipOn is 32081. Off is listed first because "Off" sorts
		// before "On" character by character ('f' before 'n'). Both bind request and response to
		// their own tag.
		Protocol.SetProtocol<ItemHandle_itemEquipOff>(32082);
		Protocol.SetRequest<SprotoType.ItemHandle_itemEquipOff.request>(32082);
		Protocol.SetResponse<SprotoType.ItemHandle_itemEquipOff.response>(32082);
		Protocol.SetProtocol<ItemHandle_itemEquipOn>(32081);
		Protocol.SetRequest<SprotoType.ItemHandle_itemEquipOn.request>(32081);
		Protocol.SetResponse<SprotoType.ItemHandle_itemEquipOn.response>(32081);
		Protocol.SetProtocol<ItemHandle_oneKeyOpenPic>(32137);
		Protocol.SetRequest<SprotoType.ItemHandle_oneKeyOpenPic.request>(32137);
		Protocol.SetResponse<SprotoType.ItemHandle_oneKeyOpenPic.response>(32137);
		// Item_ follows ItemHandle_ because 'H' orders before '_' in an ordinal comparison. This
		// block mixes 1101 to 1110, 30251 to 30253 and 32008 to 32040 tags. Compose at 1110 binds
		// both body types.
		Protocol.SetProtocol<Item_Compose>(1110);
		Protocol.SetRequest<SprotoType.Item_Compose.request>(1110);
		Protocol.SetResponse<SprotoType.Item_Compose.response>(1110);
		// GetItemDepotByPage 1104, GetItemPublicDepotByPage 1107, InslayGem 1105 and ItemBook 1108
		// all bind request and response. Every Item_ tag from 1101 to 1110 follows this three-call
		// pattern.
		Protocol.SetProtocol<Item_GetItemDepotByPage>(1104);
		Protocol.SetRequest<SprotoType.Item_GetItemDepotByPage.request>(1104);
		Protocol.SetResponse<SprotoType.Item_GetItemDepotByPage.response>(1104);
		Protocol.SetProtocol<Item_GetItemPublicDepotByPage>(1107);
		Protocol.SetRequest<SprotoType.Item_GetItemPublicDepotByPage.request>(1107);
		Protocol.SetResponse<SprotoType.Item_GetItemPublicDepotByPage.response>(1107);
		Protocol.SetProtocol<Item_InslayGem>(1105);
		Protocol.SetRequest<SprotoType.Item_InslayGem.request>(1105);
		Protocol.SetResponse<SprotoType.Item_InslayGem.response>(1105);
		Protocol.SetProtocol<Item_ItemBook>(1108);
		Protocol.SetRequest<SprotoType.Item_ItemBook.request>(1108);
		Protocol.SetResponse<SprotoType.Item_ItemBook.response>(1108);
		Protocol.SetProtocol<Item_ItemChangePos>(32016);
		Protocol.SetRequest<SprotoType.Item_ItemChangePos.request>(32016);
		Protocol.SetResponse<SprotoType.Item_ItemChangePos.response>(32016);
		// ItemDepotInfo 30252 and ItemInfo 30251 register only a request type, as does
		// ItemPublicDepotInfo 30253 below. These three are the only Item_ entries without a
		// response type.
		Protocol.SetProtocol<Item_ItemDepotInfo>(30252);
		Protocol.SetRequest<SprotoType.Item_ItemDepotInfo.request>(30252);
		Protocol.SetProtocol<Item_ItemInfo>(30251);
		Protocol.SetRequest<SprotoType.Item_ItemInfo.request>(30251);
		// ItemLock at 32035 sits between ItemInfo (30251) and ItemPublicDepotInfo (30253) because
		// "ItemL" sorts between "ItemI" and "ItemP". It binds a response type, unlike both
		// neighbours.
		Protocol.SetProtocol<Item_ItemLock>(32035);
		Protocol.SetRequest<SprotoType.Item_ItemLock.request>(32035);
		Protocol.SetResponse<SprotoType.Item_ItemLock.response>(32035);
		Protocol.SetProtocol<Item_ItemPublicDepotInfo>(30253);
		Protocol.SetRequest<SprotoType.Item_ItemPublicDepotInfo.request>(30253);
		Protocol.SetProtocol<Item_ItemUse>(1102);
		Protocol.SetRequest<SprotoType.Item_ItemUse.request>(1102);
		Protocol.SetResponse<SprotoType.Item_ItemUse.response>(1102);
		Protocol.SetProtocol<Item_LuckDraw>(1109);
		Protocol.SetRequest<SprotoType.Item_LuckDraw.request>(1109);
		Protocol.SetResponse<SprotoType.Item_LuckDraw.response>(1109);
		Protocol.SetProtocol<Item_NewExchangeItem>(32040);
		Protocol.SetRequest<SprotoType.Item_NewExchangeItem.request>(32040);
		Protocol.SetResponse<SprotoType.Item_NewExchangeItem.response>(32040);
		// The NewItemDepot entries are Get 32008, Save 32010 and Unlock 32009. Save comes before
		// Unlock by name, though its tag is higher. Each registers request and response.
		Protocol.SetProtocol<Item_NewItemDepotGet>(32008);
		Protocol.SetRequest<SprotoType.Item_NewItemDepotGet.request>(32008);
		Protocol.SetResponse<SprotoType.Item_NewItemDepotGet.response>(32008);
		Protocol.SetProtocol<Item_NewItemDepotSave>(32010);
		Protocol.SetRequest<SprotoType.Item_NewItemDepotSave.request>(32010);
		Protocol.SetResponse<SprotoType.Item_NewItemDepotSave.response>(32010);
		Protocol.SetProtocol<Item_NewItemDepotUnlock>(32009);
		Protocol.SetRequest<SprotoType.Item_NewItemDepotUnlock.request>(32009);
		Protocol.SetResponse<SprotoType.Item_NewItemDepotUnlock.response>(32009);
		Protocol.SetProtocol<Item_PublicDepotSafeFlg>(32011);
		Protocol.SetRequest<SprotoType.Item_PublicDepotSafeFlg.request>(32011);
		Protocol.SetResponse<SprotoType.Item_PublicDepotSafeFlg.response>(32011);
		Protocol.SetProtocol<Item_RemoveGem>(1106);
		Protocol.SetRequest<SprotoType.Item_RemoveGem.request>(1106);
		Protocol.SetResponse<SprotoType.Item_RemoveGem.response>(1106);
		Protocol.SetProtocol<Item_UnLockDepot>(1103);
		Protocol.SetRequest<SprotoType.Item_UnLockDepot.request>(1103);
		Protocol.SetResponse<SprotoType.Item_UnLockDepot.response>(1103);
		Protocol.SetProtocol<Item_UnlockBag>(1101);
		Protocol.SetRequest<SprotoType.Item_UnlockBag.request>(1101);
		Protocol.SetResponse<SprotoType.Item_UnlockBag.response>(1101);
		// batchDelItem 32021, itemUpAndRand 32038 and oneKeyBuyItem 32022 end the Item_ block
		// because their lowercase first letters sort after every uppercase name. All three bind a
		// response type.
		Protocol.SetProtocol<Item_batchDelItem>(32021);
		Protocol.SetRequest<SprotoType.Item_batchDelItem.request>(32021);
		Protocol.SetResponse<SprotoType.Item_batchDelItem.response>(32021);
		Protocol.SetProtocol<Item_itemUpAndRand>(32038);
		Protocol.SetRequest<SprotoType.Item_itemUpAndRand.request>(32038);
		Protocol.SetResponse<SprotoType.Item_itemUpAndRand.response>(32038);
		Protocol.SetProtocol<Item_oneKeyBuyItem>(32022);
		Protocol.SetRequest<SprotoType.Item_oneKeyBuyItem.request>(32022);
		Protocol.SetResponse<SprotoType.Item_oneKeyBuyItem.response>(32022);
		// All eight Lottery_ entries bind request and response. They use 32094 to 32098 and 32283
		// to 32285. LotteryDepotGet 32097 comes before LotteryDepotInfo 32096, and the
		// EveryRecharge entries run Buy 32285, Date 32284, Info 32283, so tags descend within name
		// order.
		Protocol.SetProtocol<Lottery_LotteryBegin>(32094);
		Protocol.SetRequest<SprotoType.Lottery_LotteryBegin.request>(32094);
		Protocol.SetResponse<SprotoType.Lottery_LotteryBegin.response>(32094);
		Protocol.SetProtocol<Lottery_LotteryBigOrSmall>(32095);
		Protocol.SetRequest<SprotoType.Lottery_LotteryBigOrSmall.request>(32095);
		Protocol.SetResponse<SprotoType.Lottery_LotteryBigOrSmall.response>(32095);
		Protocol.SetProtocol<Lottery_LotteryDepotGet>(32097);
		Protocol.SetRequest<SprotoType.Lottery_LotteryDepotGet.request>(32097);
		Protocol.SetResponse<SprotoType.Lottery_LotteryDepotGet.response>(32097);
		Protocol.SetProtocol<Lottery_LotteryDepotInfo>(32096);
		Protocol.SetRequest<SprotoType.Lottery_LotteryDepotInfo.request>(32096);
		Protocol.SetResponse<SprotoType.Lottery_LotteryDepotInfo.response>(32096);
		Protocol.SetProtocol<Lottery_LotteryEveryRechargeBuy>(32285);
		Protocol.SetRequest<SprotoType.Lottery_LotteryEveryRechargeBuy.request>(32285);
		Protocol.SetResponse<SprotoType.Lottery_LotteryEveryRechargeBuy.response>(32285);
		Protocol.SetProtocol<Lottery_LotteryEveryRechargeDate>(32284);
		Protocol.SetRequest<SprotoType.Lottery_LotteryEveryRechargeDate.request>(32284);
		Protocol.SetResponse<SprotoType.Lottery_LotteryEveryRechargeDate.response>(32284);
		Protocol.SetProtocol<Lottery_LotteryEveryRechargeInfo>(32283);
		Protocol.SetRequest<SprotoType.Lottery_LotteryEveryRechargeInfo.request>(32283);
		Protocol.SetResponse<SprotoType.Lottery_LotteryEveryRechargeInfo.response>(32283);
		Protocol.SetProtocol<Lottery_LotteryInfoGet>(32098);
		Protocol.SetRequest<SprotoType.Lottery_LotteryInfoGet.request>(32098);
		Protocol.SetResponse<SprotoType.Lottery_LotteryInfoGet.response>(32098);
		// The NewEmail_ block covers twenty entries, from 32178 to 32208. Seventeen register a
		// response type. The three that do not are SendNewEmailMsgIsOk 32196,
		// SendNewEmailMsgIsReaded 32191 and SendNewEmailMsgToClient 32181, further down.
		Protocol.SetProtocol<NewEmail_ChangeNewFriendRoleInfo>(32188);
		Protocol.SetRequest<SprotoType.NewEmail_ChangeNewFriendRoleInfo.request>(32188);
		Protocol.SetResponse<SprotoType.NewEmail_ChangeNewFriendRoleInfo.response>(32188);
		Protocol.SetProtocol<NewEmail_DelFriendByProtocal>(32201);
		Protocol.SetRequest<SprotoType.NewEmail_DelFriendByProtocal.request>(32201);
		Protocol.SetResponse<SprotoType.NewEmail_DelFriendByProtocal.response>(32201);
		Protocol.SetProtocol<NewEmail_GetNewBlackList>(32203);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewBlackList.request>(32203);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewBlackList.response>(32203);
		Protocol.SetProtocol<NewEmail_GetNewEmailFriendInfo>(32179);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewEmailFriendInfo.request>(32179);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewEmailFriendInfo.response>(32179);
		Protocol.SetProtocol<NewEmail_GetNewEmailFriendList>(32178);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewEmailFriendList.request>(32178);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewEmailFriendList.response>(32178);
		// GetNewFrendThings 32184, GetNewFrendThingsInfo 32186 and GetNewFrendThingsListByRid
		// 32185 show the prefix rule again. Plain "Things" sorts first, then "ThingsInfo", then
		// "ThingsList", so their tags are listed 32184, 32186, 32185.
		Protocol.SetProtocol<NewEmail_GetNewFrendThings>(32184);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewFrendThings.request>(32184);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewFrendThings.response>(32184);
		Protocol.SetProtocol<NewEmail_GetNewFrendThingsInfo>(32186);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewFrendThingsInfo.request>(32186);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewFrendThingsInfo.response>(32186);
		Protocol.SetProtocol<NewEmail_GetNewFrendThingsListByRid>(32185);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewFrendThingsListByRid.request>(32185);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewFrendThingsListByRid.response>(32185);
		Protocol.SetProtocol<NewEmail_GetNewFriendChatRecordUrl>(32190);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewFriendChatRecordUrl.request>(32190);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewFriendChatRecordUrl.response>(32190);
		Protocol.SetProtocol<NewEmail_GetNewFriendRoleInfo>(32189);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewFriendRoleInfo.request>(32189);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewFriendRoleInfo.response>(32189);
		Protocol.SetProtocol<NewEmail_GetNewSystemThingsList>(32204);
		Protocol.SetRequest<SprotoType.NewEmail_GetNewSystemThingsList.request>(32204);
		Protocol.SetResponse<SprotoType.NewEmail_GetNewSystemThingsList.response>(32204);
		Protocol.SetProtocol<NewEmail_GetRoleInfoListByUid>(32205);
		Protocol.SetRequest<SprotoType.NewEmail_GetRoleInfoListByUid.request>(32205);
		Protocol.SetResponse<SprotoType.NewEmail_GetRoleInfoListByUid.response>(32205);
		Protocol.SetProtocol<NewEmail_NewBlackListManage>(32202);
		Protocol.SetRequest<SprotoType.NewEmail_NewBlackListManage.request>(32202);
		Protocol.SetResponse<SprotoType.NewEmail_NewBlackListManage.response>(32202);
		Protocol.SetProtocol<NewEmail_NewFriendRedTip>(32208);
		Protocol.SetRequest<SprotoType.NewEmail_NewFriendRedTip.request>(32208);
		Protocol.SetResponse<SprotoType.NewEmail_NewFriendRedTip.response>(32208);
		// SendNewEmailHasRead 32182 and SendNewEmailMsg 32180 both bind response types. The next
		// three Msg variants do not, so a reply to 32196, 32191 or 32181 has no typed body
		// registered here.
		Protocol.SetProtocol<NewEmail_SendNewEmailHasRead>(32182);
		Protocol.SetRequest<SprotoType.NewEmail_SendNewEmailHasRead.request>(32182);
		Protocol.SetResponse<SprotoType.NewEmail_SendNewEmailHasRead.response>(32182);
		Protocol.SetProtocol<NewEmail_SendNewEmailMsg>(32180);
		Protocol.SetRequest<SprotoType.NewEmail_SendNewEmailMsg.request>(32180);
		Protocol.SetResponse<SprotoType.NewEmail_SendNewEmailMsg.response>(32180);
		Protocol.SetProtocol<NewEmail_SendNewEmailMsgIsOk>(32196);
		Protocol.SetRequest<SprotoType.NewEmail_SendNewEmailMsgIsOk.request>(32196);
		Protocol.SetProtocol<NewEmail_SendNewEmailMsgIsReaded>(32191);
		Protocol.SetRequest<SprotoType.NewEmail_SendNewEmailMsgIsReaded.request>(32191);
		Protocol.SetProtocol<NewEmail_SendNewEmailMsgToClient>(32181);
		Protocol.SetRequest<SprotoType.NewEmail_SendNewEmailMsgToClient.request>(32181);
		// SendNewFrendRequest at 32183 is the last NewEmail_ entry and registers a response.
		// "Frend" sorts after "EmailMsgToClient" because 'F' follows 'E'.
		Protocol.SetProtocol<NewEmail_SendNewFrendRequest>(32183);
		Protocol.SetRequest<SprotoType.NewEmail_SendNewFrendRequest.request>(32183);
		Protocol.SetResponse<SprotoType.NewEmail_SendNewFrendRequest.response>(32183);
		// The NewGuild_ block has twenty-one entries. GetGuildApplyRoleNum 32147 binds only a
		// request. Its counterpart SendGuildApplyRoleNum 32148, at the block's end, is also
		// request-only, as is NewGuildWarp 32057.
		Protocol.SetProtocol<NewGuild_GetGuildApplyRoleNum>(32147);
		Protocol.SetRequest<SprotoType.NewGuild_GetGuildApplyRoleNum.request>(32147);
		Protocol.SetProtocol<NewGuild_GetNewManorFightInfo>(32329);
		Protocol.SetRequest<SprotoType.NewGuild_GetNewManorFightInfo.request>(32329);
		Protocol.SetResponse<SprotoType.NewGuild_GetNewManorFightInfo.response>(32329);
		// NewCreateGuild 32041 begins a run of NewGuild_ entries tagged 32041 to 32057. Every one
		// of them except 32057 registers a response type. Their order by name scatters the tags:
		// 32050, 32049, 32046, 32047, 32053, 32045.
		Protocol.SetProtocol<NewGuild_NewCreateGuild>(32041);
		Protocol.SetRequest<SprotoType.NewGuild_NewCreateGuild.request>(32041);
		Protocol.SetResponse<SprotoType.NewGuild_NewCreateGuild.response>(32041);
		Protocol.SetProtocol<NewGuild_NewGuildApplyInGuild>(32050);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildApplyInGuild.request>(32050);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildApplyInGuild.response>(32050);
		Protocol.SetProtocol<NewGuild_NewGuildApplyList>(32049);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildApplyList.request>(32049);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildApplyList.response>(32049);
		Protocol.SetProtocol<NewGuild_NewGuildChangeDeclar>(32046);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildChangeDeclar.request>(32046);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildChangeDeclar.response>(32046);
		Protocol.SetProtocol<NewGuild_NewGuildChangeDiyIcon>(32047);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildChangeDiyIcon.request>(32047);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildChangeDiyIcon.response>(32047);
		Protocol.SetProtocol<NewGuild_NewGuildChangePost>(32053);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildChangePost.request>(32053);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildChangePost.response>(32053);
		Protocol.SetProtocol<NewGuild_NewGuildExitGuild>(32045);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildExitGuild.request>(32045);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildExitGuild.response>(32045);
		Protocol.SetProtocol<NewGuild_NewGuildGetOnlineCount>(32054);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildGetOnlineCount.request>(32054);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildGetOnlineCount.response>(32054);
		Protocol.SetProtocol<NewGuild_NewGuildInfo>(32044);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildInfo.request>(32044);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildInfo.response>(32044);
		Protocol.SetProtocol<NewGuild_NewGuildJoinGuild>(32048);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildJoinGuild.request>(32048);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildJoinGuild.response>(32048);
		Protocol.SetProtocol<NewGuild_NewGuildList>(32042);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildList.request>(32042);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildList.response>(32042);
		Protocol.SetProtocol<NewGuild_NewGuildManorGift>(32056);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildManorGift.request>(32056);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildManorGift.response>(32056);
		Protocol.SetProtocol<NewGuild_NewGuildManorInfo>(32052);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildManorInfo.request>(32052);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildManorInfo.response>(32052);
		Protocol.SetProtocol<NewGuild_NewGuildMemberList>(32043);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildMemberList.request>(32043);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildMemberList.response>(32043);
		Protocol.SetProtocol<NewGuild_NewGuildSetAutoRecive>(32055);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildSetAutoRecive.request>(32055);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildSetAutoRecive.response>(32055);
		Protocol.SetProtocol<NewGuild_NewGuildWarInfo>(32051);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildWarInfo.request>(32051);
		Protocol.SetResponse<SprotoType.NewGuild_NewGuildWarInfo.response>(32051);
		// NewGuildWarp at 32057 is the only NewGuild_NewGuild entry without a SetResponse.
		// NewManorFightReg at 32328, next, binds both body types, like GetNewManorFightInfo at
		// 32329 near the top of this block.
		Protocol.SetProtocol<NewGuild_NewGuildWarp>(32057);
		Protocol.SetRequest<SprotoType.NewGuild_NewGuildWarp.request>(32057);
		Protocol.SetProtocol<NewGuild_NewManorFightReg>(32328);
		Protocol.SetRequest<SprotoType.NewGuild_NewManorFightReg.request>(32328);
		Protocol.SetResponse<SprotoType.NewGuild_NewManorFightReg.response>(32328);
		Protocol.SetProtocol<NewGuild_SendGuildApplyRoleNum>(32148);
		Protocol.SetRequest<SprotoType.NewGuild_SendGuildApplyRoleNum.request>(32148);
		// NewManor_ has two entries. GetManorFightStatus 32131 binds a response type, and
		// SendManorFightStatus 32132 binds only a request type.
		Protocol.SetProtocol<NewManor_GetManorFightStatus>(32131);
		Protocol.SetRequest<SprotoType.NewManor_GetManorFightStatus.request>(32131);
		Protocol.SetResponse<SprotoType.NewManor_GetManorFightStatus.response>(32131);
		Protocol.SetProtocol<NewManor_SendManorFightStatus>(32132);
		Protocol.SetRequest<SprotoType.NewManor_SendManorFightStatus.request>(32132);
		// The NewPet_ block spans 32206 to 32324, twenty-two entries. Each registers request and
		// response except SendRandAruaRequest at 32323. AddEggGrow 32321 and AddEggTime 32322 open
		// the block in name order.
		Protocol.SetProtocol<NewPet_AddEggGrow>(32321);
		Protocol.SetRequest<SprotoType.NewPet_AddEggGrow.request>(32321);
		Protocol.SetResponse<SprotoType.NewPet_AddEggGrow.response>(32321);
		Protocol.SetProtocol<NewPet_AddEggTime>(32322);
		Protocol.SetRequest<SprotoType.NewPet_AddEggTime.request>(32322);
		Protocol.SetResponse<SprotoType.NewPet_AddEggTime.response>(32322);
		Protocol.SetProtocol<NewPet_CatchPetByBook>(32246);
		Protocol.SetRequest<SprotoType.NewPet_CatchPetByBook.request>(32246);
		Protocol.SetResponse<SprotoType.NewPet_CatchPetByBook.response>(32246);
		Protocol.SetProtocol<NewPet_ChangePetSkillPos>(32234);
		Protocol.SetRequest<SprotoType.NewPet_ChangePetSkillPos.request>(32234);
		Protocol.SetResponse<SprotoType.NewPet_ChangePetSkillPos.response>(32234);
		Protocol.SetProtocol<NewPet_DelPetNewZf>(32207);
		Protocol.SetRequest<SprotoType.NewPet_DelPetNewZf.request>(32207);
		Protocol.SetResponse<SprotoType.NewPet_DelPetNewZf.response>(32207);
		Protocol.SetProtocol<NewPet_GetNewPetDepotInfo>(32230);
		Protocol.SetRequest<SprotoType.NewPet_GetNewPetDepotInfo.request>(32230);
		Protocol.SetResponse<SprotoType.NewPet_GetNewPetDepotInfo.response>(32230);
		Protocol.SetProtocol<NewPet_GetPartnerInfo>(32319);
		Protocol.SetRequest<SprotoType.NewPet_GetPartnerInfo.request>(32319);
		Protocol.SetResponse<SprotoType.NewPet_GetPartnerInfo.response>(32319);
		Protocol.SetProtocol<NewPet_GetPetFromNewDepot>(32231);
		Protocol.SetRequest<SprotoType.NewPet_GetPetFromNewDepot.request>(32231);
		Protocol.SetResponse<SprotoType.NewPet_GetPetFromNewDepot.response>(32231);
		Protocol.SetProtocol<NewPet_GetPetFromRecycle>(32318);
		Protocol.SetRequest<SprotoType.NewPet_GetPetFromRecycle.request>(32318);
		Protocol.SetResponse<SprotoType.NewPet_GetPetFromRecycle.response>(32318);
		Protocol.SetProtocol<NewPet_GetPetRecycleInfo>(32317);
		Protocol.SetRequest<SprotoType.NewPet_GetPetRecycleInfo.request>(32317);
		Protocol.SetResponse<SprotoType.NewPet_GetPetRecycleInfo.response>(32317);
		// HandleRandArua 32324 has a response type, while SendRandAruaRequest 32323 below has
		// none. The two tags are adjacent, but their positions in the list are far apart because
		// of name order.
		Protocol.SetProtocol<NewPet_HandleRandArua>(32324);
		Protocol.SetRequest<SprotoType.NewPet_HandleRandArua.request>(32324);
		Protocol.SetResponse<SprotoType.NewPet_HandleRandArua.response>(32324);
		// MMWatchSceneFly 32275 and MMWatchSceneFlyOver 32276 are listed together because one name
		// is a prefix of the other, so the shorter one sorts first. OneKeyMMWatch 32280 appears
		// later under "O".
		Protocol.SetProtocol<NewPet_MMWatchSceneFly>(32275);
		Protocol.SetRequest<SprotoType.NewPet_MMWatchSceneFly.request>(32275);
		Protocol.SetResponse<SprotoType.NewPet_MMWatchSceneFly.response>(32275);
		Protocol.SetProtocol<NewPet_MMWatchSceneFlyOver>(32276);
		Protocol.SetRequest<SprotoType.NewPet_MMWatchSceneFlyOver.request>(32276);
		Protocol.SetResponse<SprotoType.NewPet_MMWatchSceneFlyOver.response>(32276);
		Protocol.SetProtocol<NewPet_NewPetChangeStatus>(32250);
		Protocol.SetRequest<SprotoType.NewPet_NewPetChangeStatus.request>(32250);
		Protocol.SetResponse<SprotoType.NewPet_NewPetChangeStatus.response>(32250);
		Protocol.SetProtocol<NewPet_NewPetLock>(32252);
		Protocol.SetRequest<SprotoType.NewPet_NewPetLock.request>(32252);
		Protocol.SetResponse<SprotoType.NewPet_NewPetLock.response>(32252);
		Protocol.SetProtocol<NewPet_NewPetOneKeyLevelUp>(32251);
		Protocol.SetRequest<SprotoType.NewPet_NewPetOneKeyLevelUp.request>(32251);
		Protocol.SetResponse<SprotoType.NewPet_NewPetOneKeyLevelUp.response>(32251);
		Protocol.SetProtocol<NewPet_OneKeyMMWatch>(32280);
		Protocol.SetRequest<SprotoType.NewPet_OneKeyMMWatch.request>(32280);
		Protocol.SetResponse<SprotoType.NewPet_OneKeyMMWatch.response>(32280);
		Protocol.SetProtocol<NewPet_SavePetToNewDepot>(32232);
		Protocol.SetRequest<SprotoType.NewPet_SavePetToNewDepot.request>(32232);
		Protocol.SetResponse<SprotoType.NewPet_SavePetToNewDepot.response>(32232);
		// SendRandAruaRequest at 32323 is the only NewPet_ entry with two calls. No response type
		// is bound to 32323.
		Protocol.SetProtocol<NewPet_SendRandAruaRequest>(32323);
		Protocol.SetRequest<SprotoType.NewPet_SendRandAruaRequest.request>(32323);
		Protocol.SetProtocol<NewPet_UnlockPetSkillPos>(32236);
		Protocol.SetRequest<SprotoType.NewPet_UnlockPetSkillPos.request>(32236);
		Protocol.SetResponse<SprotoType.NewPet_UnlockPetSkillPos.response>(32236);
		Protocol.SetProtocol<NewPet_UsePetNewZf>(32206);
		Protocol.SetRequest<SprotoType.NewPet_UsePetNewZf.request>(32206);
		Protocol.SetResponse<SprotoType.NewPet_UsePetNewZf.response>(32206);
		// petRandAttrCale 32278, petRandAttrGetRecord 32277 and petRandAttrSet 32279 close the
		// NewPet_ block because they start with a lowercase letter. All three bind a response
		// type.
		Protocol.SetProtocol<NewPet_petRandAttrCale>(32278);
		Protocol.SetRequest<SprotoType.NewPet_petRandAttrCale.request>(32278);
		Protocol.SetResponse<SprotoType.NewPet_petRandAttrCale.response>(32278);
		Protocol.SetProtocol<NewPet_petRandAttrGetRecord>(32277);
		Protocol.SetRequest<SprotoType.NewPet_petRandAttrGetRecord.request>(32277);
		Protocol.SetResponse<SprotoType.NewPet_petRandAttrGetRecord.response>(32277);
		Protocol.SetProtocol<NewPet_petRandAttrSet>(32279);
		Protocol.SetRequest<SprotoType.NewPet_petRandAttrSet.request>(32279);
		Protocol.SetResponse<SprotoType.NewPet_petRandAttrSet.response>(32279);
		// The NewRandomPkRec_ entries mirror the RandomPkRec_ ones further down, name for name.
		// Each tag here equals the tag of the matching RandomPkRec_ entry plus 142. For example,
		// GetRandomPkInfo is 32158 there and 32158 + 142 = 32300 here, and
		// SendRandomPkLeftTurnTime is 32165 there and 32307 here. They are distinct tags and
		// types, so editing one group does not change the other.
		Protocol.SetProtocol<NewRandomPkRec_GetRandomPkInfo>(32300);
		Protocol.SetRequest<SprotoType.NewRandomPkRec_GetRandomPkInfo.request>(32300);
		Protocol.SetResponse<SprotoType.NewRandomPkRec_GetRandomPkInfo.response>(32300);
		Protocol.SetProtocol<NewRandomPkRec_GetRandomPkNewspaperDateList>(32304);
		Protocol.SetRequest<SprotoType.NewRandomPkRec_GetRandomPkNewspaperDateList.request>(32304);
		Protocol.SetResponse<SprotoType.NewRandomPkRec_GetRandomPkNewspaperDateList.response>(32304);
		Protocol.SetProtocol<NewRandomPkRec_GetRandomPkRoleStatus>(32305);
		Protocol.SetRequest<SprotoType.NewRandomPkRec_GetRandomPkRoleStatus.request>(32305);
		Protocol.SetResponse<SprotoType.NewRandomPkRec_GetRandomPkRoleStatus.response>(32305);
		Protocol.SetProtocol<NewRandomPkRec_GetRandomPkVideos>(32306);
		Protocol.SetRequest<SprotoType.NewRandomPkRec_GetRandomPkVideos.request>(32306);
		Protocol.SetResponse<SprotoType.NewRandomPkRec_GetRandomPkVideos.response>(32306);
		Protocol.SetProtocol<NewRandomPkRec_JoinorLeaveRandomPk>(32301);
		Protocol.SetRequest<SprotoType.NewRandomPkRec_JoinorLeaveRandomPk.request>(32301);
		Protocol.SetResponse<SprotoType.NewRandomPkRec_JoinorLeaveRandomPk.response>(32301);
		Protocol.SetProtocol<NewRandomPkRec_RandomPkPaper>(32303);
		Protocol.SetRequest<SprotoType.NewRandomPkRec_RandomPkPaper.request>(32303);
		Protocol.SetResponse<SprotoType.NewRandomPkRec_RandomPkPaper.response>(32303);
		// RandomPkSendStatus 32302 and SendRandomPkLeftTurnTime 32307 register only a request
		// type. The same two names in RandomPkRec_ (32160 and 32165) are the two request-only
		// entries there too.
		Protocol.SetProtocol<NewRandomPkRec_RandomPkSendStatus>(32302);
		Protocol.SetRequest<SprotoType.NewRandomPkRec_RandomPkSendStatus.request>(32302);
		Protocol.SetProtocol<NewRandomPkRec_SendRandomPkLeftTurnTime>(32307);
		Protocol.SetRequest<SprotoType.NewRandomPkRec_SendRandomPkLeftTurnTime.request>(32307);
		// All five NewRank_ entries, 32120, 32121 and 32166 to 32168, bind a response type.
		// GetRandPkMvpRankDateInfo 32168 comes before GetRandPkMvpRankInfo 32167 because "Date"
		// sorts before "Info".
		Protocol.SetProtocol<NewRank_GetGuildHoldManorRankInfo>(32166);
		Protocol.SetRequest<SprotoType.NewRank_GetGuildHoldManorRankInfo.request>(32166);
		Protocol.SetResponse<SprotoType.NewRank_GetGuildHoldManorRankInfo.response>(32166);
		Protocol.SetProtocol<NewRank_GetNewRankInfo>(32120);
		Protocol.SetRequest<SprotoType.NewRank_GetNewRankInfo.request>(32120);
		Protocol.SetResponse<SprotoType.NewRank_GetNewRankInfo.response>(32120);
		Protocol.SetProtocol<NewRank_GetRandPkMvpRankDateInfo>(32168);
		Protocol.SetRequest<SprotoType.NewRank_GetRandPkMvpRankDateInfo.request>(32168);
		Protocol.SetResponse<SprotoType.NewRank_GetRandPkMvpRankDateInfo.response>(32168);
		Protocol.SetProtocol<NewRank_GetRandPkMvpRankInfo>(32167);
		Protocol.SetRequest<SprotoType.NewRank_GetRandPkMvpRankInfo.request>(32167);
		Protocol.SetResponse<SprotoType.NewRank_GetRandPkMvpRankInfo.response>(32167);
		Protocol.SetProtocol<NewRank_NewRankUploadPet>(32121);
		Protocol.SetRequest<SprotoType.NewRank_NewRankUploadPet.request>(32121);
		Protocol.SetResponse<SprotoType.NewRank_NewRankUploadPet.response>(32121);
		// All fourteen NewRoleWTask_ entries, tagged 32261 to 32274, register request and response
		// types. Their listing order by name scatters the tags, so check neighbouring tags by
		// number, not by position, when choosing a new one.
		Protocol.SetProtocol<NewRoleWTask_FinishMarketWtask>(32268);
		Protocol.SetRequest<SprotoType.NewRoleWTask_FinishMarketWtask.request>(32268);
		Protocol.SetResponse<SprotoType.NewRoleWTask_FinishMarketWtask.response>(32268);
		Protocol.SetProtocol<NewRoleWTask_GetGiveUpMarketWtask>(32270);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetGiveUpMarketWtask.request>(32270);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetGiveUpMarketWtask.response>(32270);
		Protocol.SetProtocol<NewRoleWTask_GetMarketWtaskMaxMin>(32271);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetMarketWtaskMaxMin.request>(32271);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetMarketWtaskMaxMin.response>(32271);
		Protocol.SetProtocol<NewRoleWTask_GetMyDoWtask>(32266);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetMyDoWtask.request>(32266);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetMyDoWtask.response>(32266);
		Protocol.SetProtocol<NewRoleWTask_GetMyHelpWtask>(32267);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetMyHelpWtask.request>(32267);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetMyHelpWtask.response>(32267);
		Protocol.SetProtocol<NewRoleWTask_GetMyHelpWtaskDoRecord>(32274);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetMyHelpWtaskDoRecord.request>(32274);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetMyHelpWtaskDoRecord.response>(32274);
		Protocol.SetProtocol<NewRoleWTask_GetMyHelpWtaskUpRecord>(32273);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetMyHelpWtaskUpRecord.request>(32273);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetMyHelpWtaskUpRecord.response>(32273);
		Protocol.SetProtocol<NewRoleWTask_GetTaskInfo>(32261);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetTaskInfo.request>(32261);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetTaskInfo.response>(32261);
		Protocol.SetProtocol<NewRoleWTask_GetWtaskMarket>(32265);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetWtaskMarket.request>(32265);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetWtaskMarket.response>(32265);
		Protocol.SetProtocol<NewRoleWTask_GetWtaskMarketInfo>(32263);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GetWtaskMarketInfo.request>(32263);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GetWtaskMarketInfo.response>(32263);
		Protocol.SetProtocol<NewRoleWTask_GiveUpMarketWtask>(32269);
		Protocol.SetRequest<SprotoType.NewRoleWTask_GiveUpMarketWtask.request>(32269);
		Protocol.SetResponse<SprotoType.NewRoleWTask_GiveUpMarketWtask.response>(32269);
		Protocol.SetProtocol<NewRoleWTask_RestoreMarketWtask>(32272);
		Protocol.SetRequest<SprotoType.NewRoleWTask_RestoreMarketWtask.request>(32272);
		Protocol.SetResponse<SprotoType.NewRoleWTask_RestoreMarketWtask.response>(32272);
		Protocol.SetProtocol<NewRoleWTask_UploadWTask>(32262);
		Protocol.SetRequest<SprotoType.NewRoleWTask_UploadWTask.request>(32262);
		Protocol.SetResponse<SprotoType.NewRoleWTask_UploadWTask.response>(32262);
		Protocol.SetProtocol<NewRoleWTask_UploadWtaskMarket>(32264);
		Protocol.SetRequest<SprotoType.NewRoleWTask_UploadWtaskMarket.request>(32264);
		Protocol.SetResponse<SprotoType.NewRoleWTask_UploadWtaskMarket.response>(32264);
		// The NewRole_ block has twenty entries tagged between 32085 and 32330. All but two
		// register a response type: CreatMap 32130, just below, and RoleActiveRefresh 32135,
		// further down.
		Protocol.SetProtocol<NewRole_BlackListManage>(32093);
		Protocol.SetRequest<SprotoType.NewRole_BlackListManage.request>(32093);
		Protocol.SetResponse<SprotoType.NewRole_BlackListManage.response>(32093);
		Protocol.SetProtocol<NewRole_ChangeTalkColor>(32260);
		Protocol.SetRequest<SprotoType.NewRole_ChangeTalkColor.request>(32260);
		Protocol.SetResponse<SprotoType.NewRole_ChangeTalkColor.response>(32260);
		Protocol.SetProtocol<NewRole_CreatMap>(32130);
		Protocol.SetRequest<SprotoType.NewRole_CreatMap.request>(32130);
		Protocol.SetProtocol<NewRole_GetFarTeam>(32308);
		Protocol.SetRequest<SprotoType.NewRole_GetFarTeam.request>(32308);
		Protocol.SetResponse<SprotoType.NewRole_GetFarTeam.response>(32308);
		Protocol.SetProtocol<NewRole_GetRoleItem>(32092);
		Protocol.SetRequest<SprotoType.NewRole_GetRoleItem.request>(32092);
		Protocol.SetResponse<SprotoType.NewRole_GetRoleItem.response>(32092);
		Protocol.SetProtocol<NewRole_GetRoleMagicInfo>(32325);
		Protocol.SetRequest<SprotoType.NewRole_GetRoleMagicInfo.request>(32325);
		Protocol.SetResponse<SprotoType.NewRole_GetRoleMagicInfo.response>(32325);
		Protocol.SetProtocol<NewRole_GetRolePet>(32091);
		Protocol.SetRequest<SprotoType.NewRole_GetRolePet.request>(32091);
		Protocol.SetResponse<SprotoType.NewRole_GetRolePet.response>(32091);
		Protocol.SetProtocol<NewRole_HealBySkill>(32299);
		Protocol.SetRequest<SprotoType.NewRole_HealBySkill.request>(32299);
		Protocol.SetResponse<SprotoType.NewRole_HealBySkill.response>(32299);
		Protocol.SetProtocol<NewRole_JoinFarTeam>(32309);
		Protocol.SetRequest<SprotoType.NewRole_JoinFarTeam.request>(32309);
		Protocol.SetResponse<SprotoType.NewRole_JoinFarTeam.response>(32309);
		Protocol.SetProtocol<NewRole_MakeCheck>(32157);
		Protocol.SetRequest<SprotoType.NewRole_MakeCheck.request>(32157);
		Protocol.SetResponse<SprotoType.NewRole_MakeCheck.response>(32157);
		Protocol.SetProtocol<NewRole_MonthJiCardExtraGift>(32136);
		Protocol.SetRequest<SprotoType.NewRole_MonthJiCardExtraGift.request>(32136);
		Protocol.SetResponse<SprotoType.NewRole_MonthJiCardExtraGift.response>(32136);
		// NewSwitchArua 32085, NewSwitchTile 32086 and NewSwitchTrail 32087 carry consecutive tags
		// and bind both body types. The Role_ entries with matching names, SwitchArua 25,
		// SwitchTile 26 and SwitchTrail 218, use separate tags, and SwitchArua 25 has no response
		// type.
		Protocol.SetProtocol<NewRole_NewSwitchArua>(32085);
		Protocol.SetRequest<SprotoType.NewRole_NewSwitchArua.request>(32085);
		Protocol.SetResponse<SprotoType.NewRole_NewSwitchArua.response>(32085);
		Protocol.SetProtocol<NewRole_NewSwitchTile>(32086);
		Protocol.SetRequest<SprotoType.NewRole_NewSwitchTile.request>(32086);
		Protocol.SetResponse<SprotoType.NewRole_NewSwitchTile.response>(32086);
		Protocol.SetProtocol<NewRole_NewSwitchTrail>(32087);
		Protocol.SetRequest<SprotoType.NewRole_NewSwitchTrail.request>(32087);
		Protocol.SetResponse<SprotoType.NewRole_NewSwitchTrail.response>(32087);
		// NewSwitchWing at 32330 is the highest tag in the whole table. RealHideMode 32311 binds a
		// response, unlike the Role_HideMode entry at 30013.
		Protocol.SetProtocol<NewRole_NewSwitchWing>(32330);
		Protocol.SetRequest<SprotoType.NewRole_NewSwitchWing.request>(32330);
		Protocol.SetResponse<SprotoType.NewRole_NewSwitchWing.response>(32330);
		Protocol.SetProtocol<NewRole_RealHideMode>(32311);
		Protocol.SetRequest<SprotoType.NewRole_RealHideMode.request>(32311);
		Protocol.SetResponse<SprotoType.NewRole_RealHideMode.response>(32311);
		Protocol.SetProtocol<NewRole_RechargeCard>(32133);
		Protocol.SetRequest<SprotoType.NewRole_RechargeCard.request>(32133);
		Protocol.SetResponse<SprotoType.NewRole_RechargeCard.response>(32133);
		// RoleActiveRefresh 32135 registers a request type only. It sits between RechargeCard
		// 32133 and RoleAfk 32316, both of which bind responses.
		Protocol.SetProtocol<NewRole_RoleActiveRefresh>(32135);
		Protocol.SetRequest<SprotoType.NewRole_RoleActiveRefresh.request>(32135);
		Protocol.SetProtocol<NewRole_RoleAfk>(32316);
		Protocol.SetRequest<SprotoType.NewRole_RoleAfk.request>(32316);
		Protocol.SetResponse<SprotoType.NewRole_RoleAfk.response>(32316);
		Protocol.SetProtocol<NewRole_UnlockCreateRoleNum>(32138);
		Protocol.SetRequest<SprotoType.NewRole_UnlockCreateRoleNum.request>(32138);
		Protocol.SetResponse<SprotoType.NewRole_UnlockCreateRoleNum.response>(32138);
		// Npc_NpcInteract at 301 is the only Npc_ entry and registers both body types. It is
		// placed between NewRole_ and Other_ by name.
		Protocol.SetProtocol<Npc_NpcInteract>(301);
		Protocol.SetRequest<SprotoType.Npc_NpcInteract.request>(301);
		Protocol.SetResponse<SprotoType.Npc_NpcInteract.response>(301);
		// The Other_ block is the largest prefix group, with tags mostly between 32001 and 32173.
		// Bank at 30016 is one of the three tags between 30001 and 30999 in this table that bind a
		// response type.
		Protocol.SetProtocol<Other_Bank>(30016);
		Protocol.SetRequest<SprotoType.Other_Bank.request>(30016);
		Protocol.SetResponse<SprotoType.Other_Bank.response>(30016);
		Protocol.SetProtocol<Other_BuyRechargeItem>(32140);
		Protocol.SetRequest<SprotoType.Other_BuyRechargeItem.request>(32140);
		Protocol.SetResponse<SprotoType.Other_BuyRechargeItem.response>(32140);
		Protocol.SetProtocol<Other_ExChangeMMItem>(32143);
		Protocol.SetRequest<SprotoType.Other_ExChangeMMItem.request>(32143);
		Protocol.SetResponse<SprotoType.Other_ExChangeMMItem.response>(32143);
		Protocol.SetProtocol<Other_FastTransPet>(32083);
		Protocol.SetRequest<SprotoType.Other_FastTransPet.request>(32083);
		Protocol.SetResponse<SprotoType.Other_FastTransPet.response>(32083);
		// The manor-fight entries are GendManorFightIsOpen 32153, GetManorFightBattleList 32150,
		// GetManorFightGuildInfoList 32149, the three newspaper lookups 32152, 32151 and 32156,
		// and GetManorFightVideos 32146. Each binds a response type.
		Protocol.SetProtocol<Other_GendManorFightIsOpen>(32153);
		Protocol.SetRequest<SprotoType.Other_GendManorFightIsOpen.request>(32153);
		Protocol.SetResponse<SprotoType.Other_GendManorFightIsOpen.response>(32153);
		Protocol.SetProtocol<Other_GetActivityRank>(32088);
		Protocol.SetRequest<SprotoType.Other_GetActivityRank.request>(32088);
		Protocol.SetResponse<SprotoType.Other_GetActivityRank.response>(32088);
		Protocol.SetProtocol<Other_GetManorFightBattleList>(32150);
		Protocol.SetRequest<SprotoType.Other_GetManorFightBattleList.request>(32150);
		Protocol.SetResponse<SprotoType.Other_GetManorFightBattleList.response>(32150);
		Protocol.SetProtocol<Other_GetManorFightGuildInfoList>(32149);
		Protocol.SetRequest<SprotoType.Other_GetManorFightGuildInfoList.request>(32149);
		Protocol.SetResponse<SprotoType.Other_GetManorFightGuildInfoList.response>(32149);
		Protocol.SetProtocol<Other_GetManorFightNewspaper>(32152);
		Protocol.SetRequest<SprotoType.Other_GetManorFightNewspaper.request>(32152);
		Protocol.SetResponse<SprotoType.Other_GetManorFightNewspaper.response>(32152);
		Protocol.SetProtocol<Other_GetManorFightNewspaperDateList>(32151);
		Protocol.SetRequest<SprotoType.Other_GetManorFightNewspaperDateList.request>(32151);
		Protocol.SetResponse<SprotoType.Other_GetManorFightNewspaperDateList.response>(32151);
		Protocol.SetProtocol<Other_GetManorFightNewspaperManorList>(32156);
		Protocol.SetRequest<SprotoType.Other_GetManorFightNewspaperManorList.request>(32156);
		Protocol.SetResponse<SprotoType.Other_GetManorFightNewspaperManorList.response>(32156);
		Protocol.SetProtocol<Other_GetManorFightVideos>(32146);
		Protocol.SetRequest<SprotoType.Other_GetManorFightVideos.request>(32146);
		Protocol.SetResponse<SprotoType.Other_GetManorFightVideos.response>(32146);
		Protocol.SetProtocol<Other_GetNewShopBoothGoodInfo>(32004);
		Protocol.SetRequest<SprotoType.Other_GetNewShopBoothGoodInfo.request>(32004);
		Protocol.SetResponse<SprotoType.Other_GetNewShopBoothGoodInfo.response>(32004);
		Protocol.SetProtocol<Other_GetNewShopBoothGoodType>(32003);
		Protocol.SetRequest<SprotoType.Other_GetNewShopBoothGoodType.request>(32003);
		Protocol.SetResponse<SprotoType.Other_GetNewShopBoothGoodType.response>(32003);
		Protocol.SetProtocol<Other_GetNewShopGoodByIndex>(32005);
		Protocol.SetRequest<SprotoType.Other_GetNewShopGoodByIndex.request>(32005);
		Protocol.SetResponse<SprotoType.Other_GetNewShopGoodByIndex.response>(32005);
		Protocol.SetProtocol<Other_GetPetSkillFromItem>(32084);
		Protocol.SetRequest<SprotoType.Other_GetPetSkillFromItem.request>(32084);
		Protocol.SetResponse<SprotoType.Other_GetPetSkillFromItem.response>(32084);
		Protocol.SetProtocol<Other_GetRechargeUrl>(32139);
		Protocol.SetRequest<SprotoType.Other_GetRechargeUrl.request>(32139);
		Protocol.SetResponse<SprotoType.Other_GetRechargeUrl.response>(32139);
		Protocol.SetProtocol<Other_GetRoleMessage>(32033);
		Protocol.SetRequest<SprotoType.Other_GetRoleMessage.request>(32033);
		Protocol.SetResponse<SprotoType.Other_GetRoleMessage.response>(32033);
		Protocol.SetProtocol<Other_GetRoleMessageTip>(32039);
		Protocol.SetRequest<SprotoType.Other_GetRoleMessageTip.request>(32039);
		Protocol.SetResponse<SprotoType.Other_GetRoleMessageTip.response>(32039);
		Protocol.SetProtocol<Other_GetVideos>(32142);
		Protocol.SetRequest<SprotoType.Other_GetVideos.request>(32142);
		Protocol.SetResponse<SprotoType.Other_GetVideos.response>(32142);
		Protocol.SetProtocol<Other_GmCommand>(32032);
		Protocol.SetRequest<SprotoType.Other_GmCommand.request>(32032);
		Protocol.SetResponse<SprotoType.Other_GmCommand.response>(32032);
		Protocol.SetProtocol<Other_HandleRoleMessage>(32036);
		Protocol.SetRequest<SprotoType.Other_HandleRoleMessage.request>(32036);
		Protocol.SetResponse<SprotoType.Other_HandleRoleMessage.response>(32036);
		Protocol.SetProtocol<Other_ItemBreak>(32074);
		Protocol.SetRequest<SprotoType.Other_ItemBreak.request>(32074);
		Protocol.SetResponse<SprotoType.Other_ItemBreak.response>(32074);
		// ItemEffects at 32078 registers only a request type, while ItemBreak 32074 and ItemMerge
		// 32075 on either side bind responses. PetEffects at 32079, further down, follows the same
		// request-only pattern.
		Protocol.SetProtocol<Other_ItemEffects>(32078);
		Protocol.SetRequest<SprotoType.Other_ItemEffects.request>(32078);
		Protocol.SetProtocol<Other_ItemMerge>(32075);
		Protocol.SetRequest<SprotoType.Other_ItemMerge.request>(32075);
		Protocol.SetResponse<SprotoType.Other_ItemMerge.response>(32075);
		Protocol.SetProtocol<Other_KillItem>(32077);
		Protocol.SetRequest<SprotoType.Other_KillItem.request>(32077);
		Protocol.SetResponse<SprotoType.Other_KillItem.response>(32077);
		Protocol.SetProtocol<Other_KillPet>(32076);
		Protocol.SetRequest<SprotoType.Other_KillPet.request>(32076);
		Protocol.SetResponse<SprotoType.Other_KillPet.response>(32076);
		Protocol.SetProtocol<Other_MyItemShopGoods>(32002);
		Protocol.SetRequest<SprotoType.Other_MyItemShopGoods.request>(32002);
		Protocol.SetResponse<SprotoType.Other_MyItemShopGoods.response>(32002);
		Protocol.SetProtocol<Other_MyPetShopGoods>(32001);
		Protocol.SetRequest<SprotoType.Other_MyPetShopGoods.request>(32001);
		Protocol.SetResponse<SprotoType.Other_MyPetShopGoods.response>(32001);
		Protocol.SetProtocol<Other_NewItemMake>(32071);
		Protocol.SetRequest<SprotoType.Other_NewItemMake.request>(32071);
		Protocol.SetResponse<SprotoType.Other_NewItemMake.response>(32071);
		Protocol.SetProtocol<Other_NewShopBuyGood>(32006);
		Protocol.SetRequest<SprotoType.Other_NewShopBuyGood.request>(32006);
		Protocol.SetResponse<SprotoType.Other_NewShopBuyGood.response>(32006);
		// NewShopGetItemPriceRecord 32170, NewShopGetPetPriceRecord 32171, NewShopGetRecord 32007,
		// NewShopGetRecordDate 32169 and NewShopGetRedTip 32172 all bind responses. "Record" sorts
		// before "RecordDate", which sorts before "RedTip".
		Protocol.SetProtocol<Other_NewShopGetItemPriceRecord>(32170);
		Protocol.SetRequest<SprotoType.Other_NewShopGetItemPriceRecord.request>(32170);
		Protocol.SetResponse<SprotoType.Other_NewShopGetItemPriceRecord.response>(32170);
		Protocol.SetProtocol<Other_NewShopGetPetPriceRecord>(32171);
		Protocol.SetRequest<SprotoType.Other_NewShopGetPetPriceRecord.request>(32171);
		Protocol.SetResponse<SprotoType.Other_NewShopGetPetPriceRecord.response>(32171);
		Protocol.SetProtocol<Other_NewShopGetRecord>(32007);
		Protocol.SetRequest<SprotoType.Other_NewShopGetRecord.request>(32007);
		Protocol.SetResponse<SprotoType.Other_NewShopGetRecord.response>(32007);
		Protocol.SetProtocol<Other_NewShopGetRecordDate>(32169);
		Protocol.SetRequest<SprotoType.Other_NewShopGetRecordDate.request>(32169);
		Protocol.SetResponse<SprotoType.Other_NewShopGetRecordDate.response>(32169);
		Protocol.SetProtocol<Other_NewShopGetRedTip>(32172);
		Protocol.SetRequest<SprotoType.Other_NewShopGetRedTip.request>(32172);
		Protocol.SetResponse<SprotoType.Other_NewShopGetRedTip.response>(32172);
		// NewShopSendRedTip 32173 has no response type, though NewShopGetRedTip 32172 just above
		// has one. The pair differ only in the Get and Send part of their names.
		Protocol.SetProtocol<Other_NewShopSendRedTip>(32173);
		Protocol.SetRequest<SprotoType.Other_NewShopSendRedTip.request>(32173);
		Protocol.SetProtocol<Other_NewUploadPetDepotToAh>(32030);
		Protocol.SetRequest<SprotoType.Other_NewUploadPetDepotToAh.request>(32030);
		Protocol.SetResponse<SprotoType.Other_NewUploadPetDepotToAh.response>(32030);
		Protocol.SetProtocol<Other_PetEffects>(32079);
		Protocol.SetRequest<SprotoType.Other_PetEffects.request>(32079);
		Protocol.SetProtocol<Other_RechargeCashUrl>(32141);
		Protocol.SetRequest<SprotoType.Other_RechargeCashUrl.request>(32141);
		Protocol.SetResponse<SprotoType.Other_RechargeCashUrl.response>(32141);
		Protocol.SetProtocol<Other_SelectItemUpEquip>(32080);
		Protocol.SetRequest<SprotoType.Other_SelectItemUpEquip.request>(32080);
		Protocol.SetResponse<SprotoType.Other_SelectItemUpEquip.response>(32080);
		// SendManorFightIsOpen 32155, SendManorFightNewspaper 32154 and SendRoleMessageToClient
		// 32037 are request-only, as are several Other_ entries whose names begin with "Send".
		// SetPetUpListInfo 32073 binds a response.
		Protocol.SetProtocol<Other_SendManorFightIsOpen>(32155);
		Protocol.SetRequest<SprotoType.Other_SendManorFightIsOpen.request>(32155);
		Protocol.SetProtocol<Other_SendManorFightNewspaper>(32154);
		Protocol.SetRequest<SprotoType.Other_SendManorFightNewspaper.request>(32154);
		Protocol.SetProtocol<Other_SendRoleMessageToClient>(32037);
		Protocol.SetRequest<SprotoType.Other_SendRoleMessageToClient.request>(32037);
		Protocol.SetProtocol<Other_SetPetUpListInfo>(32073);
		Protocol.SetRequest<SprotoType.Other_SetPetUpListInfo.request>(32073);
		Protocol.SetResponse<SprotoType.Other_SetPetUpListInfo.response>(32073);
		// SystemSpecilTip 32090, SystemTip 32089, WarpToExChangeMMItem 32145 and Wheather 30015
		// register a request type only. "SystemS" sorts before "SystemT", so the higher tag is
		// listed first.
		Protocol.SetProtocol<Other_SystemSpecilTip>(32090);
		Protocol.SetRequest<SprotoType.Other_SystemSpecilTip.request>(32090);
		Protocol.SetProtocol<Other_SystemTip>(32089);
		Protocol.SetRequest<SprotoType.Other_SystemTip.request>(32089);
		Protocol.SetProtocol<Other_WarpToExChangeMMItem>(32145);
		Protocol.SetRequest<SprotoType.Other_WarpToExChangeMMItem.request>(32145);
		Protocol.SetProtocol<Other_Wheather>(30015);
		Protocol.SetRequest<SprotoType.Other_Wheather.request>(30015);
		// eatMMItem 32144, getFamilyBattleInfo 32027 and simRecharge 32026 end the Other_ block
		// because of their lowercase first letters. All three register a response type.
		Protocol.SetProtocol<Other_eatMMItem>(32144);
		Protocol.SetRequest<SprotoType.Other_eatMMItem.request>(32144);
		Protocol.SetResponse<SprotoType.Other_eatMMItem.response>(32144);
		Protocol.SetProtocol<Other_getFamilyBattleInfo>(32027);
		Protocol.SetRequest<SprotoType.Other_getFamilyBattleInfo.request>(32027);
		Protocol.SetResponse<SprotoType.Other_getFamilyBattleInfo.response>(32027);
		Protocol.SetProtocol<Other_simRecharge>(32026);
		Protocol.SetRequest<SprotoType.Other_simRecharge.request>(32026);
		Protocol.SetResponse<SprotoType.Other_simRecharge.response>(32026);
		// PM_Cmd at 201 binds only a request type. "PM_" sorts before "Partner_" because uppercase
		// 'M' orders before lowercase 'a'.
		Protocol.SetProtocol<PM_Cmd>(201);
		Protocol.SetRequest<SprotoType.PM_Cmd.request>(201);
		// Partner_ChangePartnerStatus 1301 registers a response, and Partner_PartnerInfo 30901
		// registers only a request type.
		Protocol.SetProtocol<Partner_ChangePartnerStatus>(1301);
		Protocol.SetRequest<SprotoType.Partner_ChangePartnerStatus.request>(1301);
		Protocol.SetResponse<SprotoType.Partner_ChangePartnerStatus.response>(1301);
		Protocol.SetProtocol<Partner_PartnerInfo>(30901);
		Protocol.SetRequest<SprotoType.Partner_PartnerInfo.request>(30901);
		// All thirteen PetCollect_ entries, tagged 32209 to 32221, bind request and response. The
		// UploadPetPhoto entries are FromBag 32214, FromCollect 32216 and FromDepot 32215, listed
		// in name order.
		Protocol.SetProtocol<PetCollect_AddPhotoName>(32221);
		Protocol.SetRequest<SprotoType.PetCollect_AddPhotoName.request>(32221);
		Protocol.SetResponse<SprotoType.PetCollect_AddPhotoName.response>(32221);
		Protocol.SetProtocol<PetCollect_ChangePetPhotoPos>(32218);
		Protocol.SetRequest<SprotoType.PetCollect_ChangePetPhotoPos.request>(32218);
		Protocol.SetResponse<SprotoType.PetCollect_ChangePetPhotoPos.response>(32218);
		Protocol.SetProtocol<PetCollect_CleanPetCollectInfo>(32220);
		Protocol.SetRequest<SprotoType.PetCollect_CleanPetCollectInfo.request>(32220);
		Protocol.SetResponse<SprotoType.PetCollect_CleanPetCollectInfo.response>(32220);
		Protocol.SetProtocol<PetCollect_DeletePetPhoto>(32219);
		Protocol.SetRequest<SprotoType.PetCollect_DeletePetPhoto.request>(32219);
		Protocol.SetResponse<SprotoType.PetCollect_DeletePetPhoto.response>(32219);
		Protocol.SetProtocol<PetCollect_GetPetCollectList>(32209);
		Protocol.SetRequest<SprotoType.PetCollect_GetPetCollectList.request>(32209);
		Protocol.SetResponse<SprotoType.PetCollect_GetPetCollectList.response>(32209);
		Protocol.SetProtocol<PetCollect_GetPetCollectReward>(32211);
		Protocol.SetRequest<SprotoType.PetCollect_GetPetCollectReward.request>(32211);
		Protocol.SetResponse<SprotoType.PetCollect_GetPetCollectReward.response>(32211);
		Protocol.SetProtocol<PetCollect_GetPetCollectRewardList>(32212);
		Protocol.SetRequest<SprotoType.PetCollect_GetPetCollectRewardList.request>(32212);
		Protocol.SetResponse<SprotoType.PetCollect_GetPetCollectRewardList.response>(32212);
		Protocol.SetProtocol<PetCollect_GetPetPhotoList>(32217);
		Protocol.SetRequest<SprotoType.PetCollect_GetPetPhotoList.request>(32217);
		Protocol.SetResponse<SprotoType.PetCollect_GetPetPhotoList.response>(32217);
		Protocol.SetProtocol<PetCollect_UploadPetCollect>(32210);
		Protocol.SetRequest<SprotoType.PetCollect_UploadPetCollect.request>(32210);
		Protocol.SetResponse<SprotoType.PetCollect_UploadPetCollect.response>(32210);
		Protocol.SetProtocol<PetCollect_UploadPetCollectFromDepot>(32213);
		Protocol.SetRequest<SprotoType.PetCollect_UploadPetCollectFromDepot.request>(32213);
		Protocol.SetResponse<SprotoType.PetCollect_UploadPetCollectFromDepot.response>(32213);
		Protocol.SetProtocol<PetCollect_UploadPetPhotoFromBag>(32214);
		Protocol.SetRequest<SprotoType.PetCollect_UploadPetPhotoFromBag.request>(32214);
		Protocol.SetResponse<SprotoType.PetCollect_UploadPetPhotoFromBag.response>(32214);
		Protocol.SetProtocol<PetCollect_UploadPetPhotoFromCollect>(32216);
		Protocol.SetRequest<SprotoType.PetCollect_UploadPetPhotoFromCollect.request>(32216);
		Protocol.SetResponse<SprotoType.PetCollect_UploadPetPhotoFromCollect.response>(32216);
		Protocol.SetProtocol<PetCollect_UploadPetPhotoFromDepot>(32215);
		Protocol.SetRequest<SprotoType.PetCollect_UploadPetPhotoFromDepot.request>(32215);
		Protocol.SetResponse<SprotoType.PetCollect_UploadPetPhotoFromDepot.response>(32215);
		// PetSkin_ uses 20001 and 20006, and both entries bind response types. They fall between
		// PetCollect_ and Pet_ because "PetS" sorts before "Pet_" in ordinal order.
		Protocol.SetProtocol<PetSkin_GetUsePetSkinInfo>(20001);
		Protocol.SetRequest<SprotoType.PetSkin_GetUsePetSkinInfo.request>(20001);
		Protocol.SetResponse<SprotoType.PetSkin_GetUsePetSkinInfo.response>(20001);
		Protocol.SetProtocol<PetSkin_RemovePetSkin>(20006);
		Protocol.SetRequest<SprotoType.PetSkin_RemovePetSkin.request>(20006);
		Protocol.SetResponse<SprotoType.PetSkin_RemovePetSkin.response>(20006);
		// The Pet_ block mixes 701 to 717, 30351 to 30353 and 32012 to 32031. CaptureTrans 704 and
		// ChangePetName 710 bind responses. DelTranInfo 715, next, is request-only.
		Protocol.SetProtocol<Pet_CaptureTrans>(704);
		Protocol.SetRequest<SprotoType.Pet_CaptureTrans.request>(704);
		Protocol.SetResponse<SprotoType.Pet_CaptureTrans.response>(704);
		Protocol.SetProtocol<Pet_ChangePetName>(710);
		Protocol.SetRequest<SprotoType.Pet_ChangePetName.request>(710);
		Protocol.SetResponse<SprotoType.Pet_ChangePetName.response>(710);
		Protocol.SetProtocol<Pet_DelTranInfo>(715);
		Protocol.SetRequest<SprotoType.Pet_DelTranInfo.request>(715);
		Protocol.SetProtocol<Pet_DropPet>(702);
		Protocol.SetRequest<SprotoType.Pet_DropPet.request>(702);
		Protocol.SetResponse<SprotoType.Pet_DropPet.response>(702);
		// ForgetPetSkill 709 and GetFromPetDepot 708 register a request type only. The paging
		// lookups GetPetDepotByPage 706 and GetPetPublicDepotByPage 713 bind responses.
		Protocol.SetProtocol<Pet_ForgetPetSkill>(709);
		Protocol.SetRequest<SprotoType.Pet_ForgetPetSkill.request>(709);
		Protocol.SetProtocol<Pet_GetFromPetDepot>(708);
		Protocol.SetRequest<SprotoType.Pet_GetFromPetDepot.request>(708);
		Protocol.SetProtocol<Pet_GetPetDepotByPage>(706);
		Protocol.SetRequest<SprotoType.Pet_GetPetDepotByPage.request>(706);
		Protocol.SetResponse<SprotoType.Pet_GetPetDepotByPage.response>(706);
		Protocol.SetProtocol<Pet_GetPetPublicDepotByPage>(713);
		Protocol.SetRequest<SprotoType.Pet_GetPetPublicDepotByPage.request>(713);
		Protocol.SetResponse<SprotoType.Pet_GetPetPublicDepotByPage.response>(713);
		Protocol.SetProtocol<Pet_HandlePet>(717);
		Protocol.SetRequest<SprotoType.Pet_HandlePet.request>(717);
		Protocol.SetResponse<SprotoType.Pet_HandlePet.response>(717);
		// The Pet_New entries, tagged 32012 to 32031, all register request and response types.
		// NewPetDepotGet 32014, NewPetDepotSave 32015 and NewPetDepotUnlock 32028 sit together by
		// name despite the gap in tags.
		Protocol.SetProtocol<Pet_NewChangePetName>(32012);
		Protocol.SetRequest<SprotoType.Pet_NewChangePetName.request>(32012);
		Protocol.SetResponse<SprotoType.Pet_NewChangePetName.response>(32012);
		Protocol.SetProtocol<Pet_NewPetAllegiance>(32029);
		Protocol.SetRequest<SprotoType.Pet_NewPetAllegiance.request>(32029);
		Protocol.SetResponse<SprotoType.Pet_NewPetAllegiance.response>(32029);
		Protocol.SetProtocol<Pet_NewPetDepotGet>(32014);
		Protocol.SetRequest<SprotoType.Pet_NewPetDepotGet.request>(32014);
		Protocol.SetResponse<SprotoType.Pet_NewPetDepotGet.response>(32014);
		Protocol.SetProtocol<Pet_NewPetDepotSave>(32015);
		Protocol.SetRequest<SprotoType.Pet_NewPetDepotSave.request>(32015);
		Protocol.SetResponse<SprotoType.Pet_NewPetDepotSave.response>(32015);
		Protocol.SetProtocol<Pet_NewPetDepotUnlock>(32028);
		Protocol.SetRequest<SprotoType.Pet_NewPetDepotUnlock.request>(32028);
		Protocol.SetResponse<SprotoType.Pet_NewPetDepotUnlock.response>(32028);
		Protocol.SetProtocol<Pet_NewPetStudySkill>(32031);
		Protocol.SetRequest<SprotoType.Pet_NewPetStudySkill.request>(32031);
		Protocol.SetResponse<SprotoType.Pet_NewPetStudySkill.response>(32031);
		Protocol.SetProtocol<Pet_PetChangeStatus>(701);
		Protocol.SetRequest<SprotoType.Pet_PetChangeStatus.request>(701);
		Protocol.SetResponse<SprotoType.Pet_PetChangeStatus.response>(701);
		// PetDepotInfo 30352, PetInfo 30351 and PetPublicDepotInfo 30353 are request-only.
		// PetFusion 712 and PetReHeating 711, between them, bind responses.
		Protocol.SetProtocol<Pet_PetDepotInfo>(30352);
		Protocol.SetRequest<SprotoType.Pet_PetDepotInfo.request>(30352);
		Protocol.SetProtocol<Pet_PetFusion>(712);
		Protocol.SetRequest<SprotoType.Pet_PetFusion.request>(712);
		Protocol.SetResponse<SprotoType.Pet_PetFusion.response>(712);
		Protocol.SetProtocol<Pet_PetInfo>(30351);
		Protocol.SetRequest<SprotoType.Pet_PetInfo.request>(30351);
		Protocol.SetProtocol<Pet_PetPublicDepotInfo>(30353);
		Protocol.SetRequest<SprotoType.Pet_PetPublicDepotInfo.request>(30353);
		Protocol.SetProtocol<Pet_PetReHeating>(711);
		Protocol.SetRequest<SprotoType.Pet_PetReHeating.request>(711);
		Protocol.SetResponse<SprotoType.Pet_PetReHeating.response>(711);
		Protocol.SetProtocol<Pet_SaveInfo>(716);
		Protocol.SetRequest<SprotoType.Pet_SaveInfo.request>(716);
		Protocol.SetResponse<SprotoType.Pet_SaveInfo.response>(716);
		// SaveToPetDepot 707 and UnLockDepot 705 register only a request type. UpPetStar 714, then
		// the lowercase newPetReHeating 32025 and petUpStar 32023 at the end, bind responses.
		Protocol.SetProtocol<Pet_SaveToPetDepot>(707);
		Protocol.SetRequest<SprotoType.Pet_SaveToPetDepot.request>(707);
		Protocol.SetProtocol<Pet_UnLockDepot>(705);
		Protocol.SetRequest<SprotoType.Pet_UnLockDepot.request>(705);
		Protocol.SetProtocol<Pet_UpPetStar>(714);
		Protocol.SetRequest<SprotoType.Pet_UpPetStar.request>(714);
		Protocol.SetResponse<SprotoType.Pet_UpPetStar.response>(714);
		Protocol.SetProtocol<Pet_newPetReHeating>(32025);
		Protocol.SetRequest<SprotoType.Pet_newPetReHeating.request>(32025);
		Protocol.SetResponse<SprotoType.Pet_newPetReHeating.response>(32025);
		Protocol.SetProtocol<Pet_petUpStar>(32023);
		Protocol.SetRequest<SprotoType.Pet_petUpStar.request>(32023);
		Protocol.SetResponse<SprotoType.Pet_petUpStar.response>(32023);
		// The RandomPkRec_ entries are tagged 32158 to 32165. They are the counterparts of the
		// NewRandomPkRec_ block, whose tags are exactly 142 higher. RandomPkSendStatus 32160 and
		// SendRandomPkLeftTurnTime 32165 are the two entries here without a response type.
		Protocol.SetProtocol<RandomPkRec_GetRandomPkInfo>(32158);
		Protocol.SetRequest<SprotoType.RandomPkRec_GetRandomPkInfo.request>(32158);
		Protocol.SetResponse<SprotoType.RandomPkRec_GetRandomPkInfo.response>(32158);
		Protocol.SetProtocol<RandomPkRec_GetRandomPkNewspaperDateList>(32162);
		Protocol.SetRequest<SprotoType.RandomPkRec_GetRandomPkNewspaperDateList.request>(32162);
		Protocol.SetResponse<SprotoType.RandomPkRec_GetRandomPkNewspaperDateList.response>(32162);
		Protocol.SetProtocol<RandomPkRec_GetRandomPkRoleStatus>(32163);
		Protocol.SetRequest<SprotoType.RandomPkRec_GetRandomPkRoleStatus.request>(32163);
		Protocol.SetResponse<SprotoType.RandomPkRec_GetRandomPkRoleStatus.response>(32163);
		Protocol.SetProtocol<RandomPkRec_GetRandomPkVideos>(32164);
		Protocol.SetRequest<SprotoType.RandomPkRec_GetRandomPkVideos.request>(32164);
		Protocol.SetResponse<SprotoType.RandomPkRec_GetRandomPkVideos.response>(32164);
		Protocol.SetProtocol<RandomPkRec_JoinorLeaveRandomPk>(32159);
		Protocol.SetRequest<SprotoType.RandomPkRec_JoinorLeaveRandomPk.request>(32159);
		Protocol.SetResponse<SprotoType.RandomPkRec_JoinorLeaveRandomPk.response>(32159);
		Protocol.SetProtocol<RandomPkRec_RandomPkPaper>(32161);
		Protocol.SetRequest<SprotoType.RandomPkRec_RandomPkPaper.request>(32161);
		Protocol.SetResponse<SprotoType.RandomPkRec_RandomPkPaper.response>(32161);
		Protocol.SetProtocol<RandomPkRec_RandomPkSendStatus>(32160);
		Protocol.SetRequest<SprotoType.RandomPkRec_RandomPkSendStatus.request>(32160);
		Protocol.SetProtocol<RandomPkRec_SendRandomPkLeftTurnTime>(32165);
		Protocol.SetRequest<SprotoType.RandomPkRec_SendRandomPkLeftTurnTime.request>(32165);
		// The Rank_ entries are GetActivityRank 1203, GetRank 1201 and GetRankDetailInfo 1202, all
		// with responses. SendActivityRank 1204 and SendRank 1205 are request-only.
		Protocol.SetProtocol<Rank_GetActivityRank>(1203);
		Protocol.SetRequest<SprotoType.Rank_GetActivityRank.request>(1203);
		Protocol.SetResponse<SprotoType.Rank_GetActivityRank.response>(1203);
		Protocol.SetProtocol<Rank_GetRank>(1201);
		Protocol.SetRequest<SprotoType.Rank_GetRank.request>(1201);
		Protocol.SetResponse<SprotoType.Rank_GetRank.response>(1201);
		Protocol.SetProtocol<Rank_GetRankDetailInfo>(1202);
		Protocol.SetRequest<SprotoType.Rank_GetRankDetailInfo.request>(1202);
		Protocol.SetResponse<SprotoType.Rank_GetRankDetailInfo.response>(1202);
		Protocol.SetProtocol<Rank_SendActivityRank>(1204);
		Protocol.SetRequest<SprotoType.Rank_SendActivityRank.request>(1204);
		Protocol.SetProtocol<Rank_SendRank>(1205);
		Protocol.SetRequest<SprotoType.Rank_SendRank.request>(1205);
		// The ReCharge_ block covers 1401 to 1407 and several 32xxx tags. GetAddChargeReward at
		// 1405 is the only 14xx entry with a response type. The six other Get...Reward entries at
		// 1401 to 1404, 1406 and 1407 bind only a request type.
		Protocol.SetProtocol<ReCharge_GetAddChargeReward>(1405);
		Protocol.SetRequest<SprotoType.ReCharge_GetAddChargeReward.request>(1405);
		Protocol.SetResponse<SprotoType.ReCharge_GetAddChargeReward.response>(1405);
		Protocol.SetProtocol<ReCharge_GetFirstReChargeReward>(1401);
		Protocol.SetRequest<SprotoType.ReCharge_GetFirstReChargeReward.request>(1401);
		Protocol.SetProtocol<ReCharge_GetGrowReward>(1404);
		Protocol.SetRequest<SprotoType.ReCharge_GetGrowReward.request>(1404);
		Protocol.SetProtocol<ReCharge_GetJiCardReward>(1407);
		Protocol.SetRequest<SprotoType.ReCharge_GetJiCardReward.request>(1407);
		Protocol.SetProtocol<ReCharge_GetMonthCardReward>(1402);
		Protocol.SetRequest<SprotoType.ReCharge_GetMonthCardReward.request>(1402);
		// GetRechargeCritList at 32327 binds a response type. It sits among the 14xx reward
		// entries only because of its name.
		Protocol.SetProtocol<ReCharge_GetRechargeCritList>(32327);
		Protocol.SetRequest<SprotoType.ReCharge_GetRechargeCritList.request>(32327);
		Protocol.SetResponse<SprotoType.ReCharge_GetRechargeCritList.response>(32327);
		Protocol.SetProtocol<ReCharge_GetWeekCardReward>(1403);
		Protocol.SetRequest<SprotoType.ReCharge_GetWeekCardReward.request>(1403);
		Protocol.SetProtocol<ReCharge_GetYearCardReward>(1406);
		Protocol.SetRequest<SprotoType.ReCharge_GetYearCardReward.request>(1406);
		// The next three entries use tags 32310, 32312 and 32286, and each binds request and
		// response. The lowercase rechargeAction 32237 and rechargeEveryGetReward 32238 close the
		// ReCharge_ block, also with responses.
		Protocol.SetProtocol<ReCharge_SetPayPalPay>(32310);
		Protocol.SetRequest<SprotoType.ReCharge_SetPayPalPay.request>(32310);
		Protocol.SetResponse<SprotoType.ReCharge_SetPayPalPay.response>(32310);
		Protocol.SetProtocol<ReCharge_SetPayerMax>(32312);
		Protocol.SetRequest<SprotoType.ReCharge_SetPayerMax.request>(32312);
		Protocol.SetResponse<SprotoType.ReCharge_SetPayerMax.response>(32312);
		Protocol.SetProtocol<ReCharge_SetXollaPay>(32286);
		Protocol.SetRequest<SprotoType.ReCharge_SetXollaPay.request>(32286);
		Protocol.SetResponse<SprotoType.ReCharge_SetXollaPay.response>(32286);
		Protocol.SetProtocol<ReCharge_rechargeAction>(32237);
		Protocol.SetRequest<SprotoType.ReCharge_rechargeAction.request>(32237);
		Protocol.SetResponse<SprotoType.ReCharge_rechargeAction.response>(32237);
		Protocol.SetProtocol<ReCharge_rechargeEveryGetReward>(32238);
		Protocol.SetRequest<SprotoType.ReCharge_rechargeEveryGetReward.request>(32238);
		Protocol.SetResponse<SprotoType.ReCharge_rechargeEveryGetReward.response>(32238);
		// The three RechargeRankProtocl_ entries use 32313 to 32315, and each registers request
		// and response types. The prefix is kept exactly as spelled, since it is part of the type
		// names the generic calls bind.
		Protocol.SetProtocol<RechargeRankProtocl_GetRankDateList>(32313);
		Protocol.SetRequest<SprotoType.RechargeRankProtocl_GetRankDateList.request>(32313);
		Protocol.SetResponse<SprotoType.RechargeRankProtocl_GetRankDateList.response>(32313);
		Protocol.SetProtocol<RechargeRankProtocl_GetRechargeRankInfo>(32314);
		Protocol.SetRequest<SprotoType.RechargeRankProtocl_GetRechargeRankInfo.request>(32314);
		Protocol.SetResponse<SprotoType.RechargeRankProtocl_GetRechargeRankInfo.response>(32314);
		Protocol.SetProtocol<RechargeRankProtocl_MobaiRechargeNpc>(32315);
		Protocol.SetRequest<SprotoType.RechargeRankProtocl_MobaiRechargeNpc.request>(32315);
		Protocol.SetResponse<SprotoType.RechargeRankProtocl_MobaiRechargeNpc.response>(32315);
		// All five RoleTaskWTask_ entries, tagged 32287 to 32291, bind response types. The
		// lowercase download, finish and Upload names split across the block because uppercase 'U'
		// orders before lowercase 'd'.
		Protocol.SetProtocol<RoleTaskWTask_GetTaskFromMarket>(32290);
		Protocol.SetRequest<SprotoType.RoleTaskWTask_GetTaskFromMarket.request>(32290);
		Protocol.SetResponse<SprotoType.RoleTaskWTask_GetTaskFromMarket.response>(32290);
		Protocol.SetProtocol<RoleTaskWTask_GetTaskUploadInfo>(32291);
		Protocol.SetRequest<SprotoType.RoleTaskWTask_GetTaskUploadInfo.request>(32291);
		Protocol.SetResponse<SprotoType.RoleTaskWTask_GetTaskUploadInfo.response>(32291);
		Protocol.SetProtocol<RoleTaskWTask_UploadWTRoleTaskToMarket>(32287);
		Protocol.SetRequest<SprotoType.RoleTaskWTask_UploadWTRoleTaskToMarket.request>(32287);
		Protocol.SetResponse<SprotoType.RoleTaskWTask_UploadWTRoleTaskToMarket.response>(32287);
		Protocol.SetProtocol<RoleTaskWTask_downloadWTRoleTaskToMarket>(32288);
		Protocol.SetRequest<SprotoType.RoleTaskWTask_downloadWTRoleTaskToMarket.request>(32288);
		Protocol.SetResponse<SprotoType.RoleTaskWTask_downloadWTRoleTaskToMarket.response>(32288);
		Protocol.SetProtocol<RoleTaskWTask_finishWTRoleTaskToMarket>(32289);
		Protocol.SetRequest<SprotoType.RoleTaskWTask_finishWTRoleTaskToMarket.request>(32289);
		Protocol.SetResponse<SprotoType.RoleTaskWTask_finishWTRoleTaskToMarket.response>(32289);
		// The RoleTrade_ block runs from 32099 to 32115. GetTradeSaveItemPet 32115 and
		// GetTradeSaveList 32114 bind responses. Later, only TradeGetItemInfo 32106,
		// TradeGetPetInfo 32107 and TradeUploadThing 32103 do.
		Protocol.SetProtocol<RoleTrade_GetTradeSaveItemPet>(32115);
		Protocol.SetRequest<SprotoType.RoleTrade_GetTradeSaveItemPet.request>(32115);
		Protocol.SetResponse<SprotoType.RoleTrade_GetTradeSaveItemPet.response>(32115);
		Protocol.SetProtocol<RoleTrade_GetTradeSaveList>(32114);
		Protocol.SetRequest<SprotoType.RoleTrade_GetTradeSaveList.request>(32114);
		Protocol.SetResponse<SprotoType.RoleTrade_GetTradeSaveList.response>(32114);
		// TradeBegin 32110, TradeChangeThing 32105, TradeHandleing 32111, the three Request and
		// Response entries (32099 to 32101), the Stop pair and the Sure pair are request-only.
		// That leaves ten RoleTrade_ tags with no reply body type registered.
		Protocol.SetProtocol<RoleTrade_TradeBegin>(32110);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeBegin.request>(32110);
		Protocol.SetProtocol<RoleTrade_TradeChangeThing>(32105);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeChangeThing.request>(32105);
		Protocol.SetProtocol<RoleTrade_TradeGetItemInfo>(32106);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeGetItemInfo.request>(32106);
		Protocol.SetResponse<SprotoType.RoleTrade_TradeGetItemInfo.response>(32106);
		Protocol.SetProtocol<RoleTrade_TradeGetPetInfo>(32107);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeGetPetInfo.request>(32107);
		Protocol.SetResponse<SprotoType.RoleTrade_TradeGetPetInfo.response>(32107);
		Protocol.SetProtocol<RoleTrade_TradeHandleing>(32111);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeHandleing.request>(32111);
		Protocol.SetProtocol<RoleTrade_TradeRequest>(32099);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeRequest.request>(32099);
		Protocol.SetProtocol<RoleTrade_TradeRequestGet>(32100);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeRequestGet.request>(32100);
		Protocol.SetProtocol<RoleTrade_TradeResponse>(32101);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeResponse.request>(32101);
		Protocol.SetProtocol<RoleTrade_TradeStop>(32112);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeStop.request>(32112);
		Protocol.SetProtocol<RoleTrade_TradeStopSend>(32113);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeStopSend.request>(32113);
		Protocol.SetProtocol<RoleTrade_TradeSure>(32108);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeSure.request>(32108);
		Protocol.SetProtocol<RoleTrade_TradeSureSend>(32109);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeSureSend.request>(32109);
		Protocol.SetProtocol<RoleTrade_TradeUploadThing>(32103);
		Protocol.SetRequest<SprotoType.RoleTrade_TradeUploadThing.request>(32103);
		Protocol.SetResponse<SprotoType.RoleTrade_TradeUploadThing.response>(32103);
		// The Role_ block is the widest mix of tags, with numbers 1 to 28, 208 to 221, 20008 and
		// 20009, 30001 to 30014, and 32013 to 32024. Active at 212 and BackRecord at 22 bind both
		// body types. Every Role_ tag from 30001 to 30014 is request-only.
		Protocol.SetProtocol<Role_Active>(212);
		Protocol.SetRequest<SprotoType.Role_Active.request>(212);
		Protocol.SetResponse<SprotoType.Role_Active.response>(212);
		Protocol.SetProtocol<Role_BackRecord>(22);
		Protocol.SetRequest<SprotoType.Role_BackRecord.request>(22);
		Protocol.SetResponse<SprotoType.Role_BackRecord.response>(22);
		// BusAirDown 12, BusAirGo 11 and CancleTrans 17 are request-only. DigTreasure 215,
		// EveryDayQuestion 210, EveryDayReward 211 and Exit 208, below them, all bind responses.
		Protocol.SetProtocol<Role_BusAirDown>(12);
		Protocol.SetRequest<SprotoType.Role_BusAirDown.request>(12);
		Protocol.SetProtocol<Role_BusAirGo>(11);
		Protocol.SetRequest<SprotoType.Role_BusAirGo.request>(11);
		Protocol.SetProtocol<Role_CancleTrans>(17);
		Protocol.SetRequest<SprotoType.Role_CancleTrans.request>(17);
		Protocol.SetProtocol<Role_DigTreasure>(215);
		Protocol.SetRequest<SprotoType.Role_DigTreasure.request>(215);
		Protocol.SetResponse<SprotoType.Role_DigTreasure.response>(215);
		Protocol.SetProtocol<Role_EveryDayQuestion>(210);
		Protocol.SetRequest<SprotoType.Role_EveryDayQuestion.request>(210);
		Protocol.SetResponse<SprotoType.Role_EveryDayQuestion.response>(210);
		Protocol.SetProtocol<Role_EveryDayReward>(211);
		Protocol.SetRequest<SprotoType.Role_EveryDayReward.request>(211);
		Protocol.SetResponse<SprotoType.Role_EveryDayReward.response>(211);
		Protocol.SetProtocol<Role_Exit>(208);
		Protocol.SetRequest<SprotoType.Role_Exit.request>(208);
		Protocol.SetResponse<SprotoType.Role_Exit.response>(208);
		Protocol.SetProtocol<Role_ForgetRoleSkill>(10);
		Protocol.SetRequest<SprotoType.Role_ForgetRoleSkill.request>(10);
		Protocol.SetProtocol<Role_GetAllTransInfo>(27);
		Protocol.SetRequest<SprotoType.Role_GetAllTransInfo.request>(27);
		Protocol.SetResponse<SprotoType.Role_GetAllTransInfo.response>(27);
		// GetRoleAttributePlan at 20008 and RoleAttributePlanSave at 20009, further down, are the
		// only Role_ entries in the 20000 range. Both register response types.
		Protocol.SetProtocol<Role_GetRoleAttributePlan>(20008);
		Protocol.SetRequest<SprotoType.Role_GetRoleAttributePlan.request>(20008);
		Protocol.SetResponse<SprotoType.Role_GetRoleAttributePlan.response>(20008);
		Protocol.SetProtocol<Role_GetRoleDetail>(24);
		Protocol.SetRequest<SprotoType.Role_GetRoleDetail.request>(24);
		Protocol.SetResponse<SprotoType.Role_GetRoleDetail.response>(24);
		Protocol.SetProtocol<Role_GetRolePointSave>(32018);
		Protocol.SetRequest<SprotoType.Role_GetRolePointSave.request>(32018);
		Protocol.SetResponse<SprotoType.Role_GetRolePointSave.response>(32018);
		// HideMode 30013, LockTrans 30006, LoginComplete 30010, LoopBattle 20 and LoopBattleFlg
		// 221 bind only request types. NewChangeRoleName 32013, after them, binds a response.
		Protocol.SetProtocol<Role_HideMode>(30013);
		Protocol.SetRequest<SprotoType.Role_HideMode.request>(30013);
		Protocol.SetProtocol<Role_LockTrans>(30006);
		Protocol.SetRequest<SprotoType.Role_LockTrans.request>(30006);
		Protocol.SetProtocol<Role_LoginComplete>(30010);
		Protocol.SetRequest<SprotoType.Role_LoginComplete.request>(30010);
		Protocol.SetProtocol<Role_LoopBattle>(20);
		Protocol.SetRequest<SprotoType.Role_LoopBattle.request>(20);
		Protocol.SetProtocol<Role_LoopBattleFlg>(221);
		Protocol.SetRequest<SprotoType.Role_LoopBattleFlg.request>(221);
		Protocol.SetProtocol<Role_NewChangeRoleName>(32013);
		Protocol.SetRequest<SprotoType.Role_NewChangeRoleName.request>(32013);
		Protocol.SetResponse<SprotoType.Role_NewChangeRoleName.response>(32013);
		Protocol.SetProtocol<Role_NewDownload>(30008);
		Protocol.SetRequest<SprotoType.Role_NewDownload.request>(30008);
		Protocol.SetProtocol<Role_NewUpload>(30005);
		Protocol.SetRequest<SprotoType.Role_NewUpload.request>(30005);
		// NomalHandle 216 and PetBoxInfoHandle 220 bind responses. PointSave at 214 is
		// request-only, while RolePointSave 32017 and GetRolePointSave 32018 elsewhere in the
		// block both bind responses.
		Protocol.SetProtocol<Role_NomalHandle>(216);
		Protocol.SetRequest<SprotoType.Role_NomalHandle.request>(216);
		Protocol.SetResponse<SprotoType.Role_NomalHandle.response>(216);
		Protocol.SetProtocol<Role_PetBoxInfoHandle>(220);
		Protocol.SetRequest<SprotoType.Role_PetBoxInfoHandle.request>(220);
		Protocol.SetResponse<SprotoType.Role_PetBoxInfoHandle.response>(220);
		Protocol.SetProtocol<Role_PointSave>(214);
		Protocol.SetRequest<SprotoType.Role_PointSave.request>(214);
		// PostTransItemPet 14, PullTransItemPet 19 and RandTask 209 bind request and response.
		// RoleActionChange 5 and RoleAddBasePoint 9, next, are request-only.
		Protocol.SetProtocol<Role_PostTransItemPet>(14);
		Protocol.SetRequest<SprotoType.Role_PostTransItemPet.request>(14);
		Protocol.SetResponse<SprotoType.Role_PostTransItemPet.response>(14);
		Protocol.SetProtocol<Role_PullTransItemPet>(19);
		Protocol.SetRequest<SprotoType.Role_PullTransItemPet.request>(19);
		Protocol.SetResponse<SprotoType.Role_PullTransItemPet.response>(19);
		Protocol.SetProtocol<Role_RandTask>(209);
		Protocol.SetRequest<SprotoType.Role_RandTask.request>(209);
		Protocol.SetResponse<SprotoType.Role_RandTask.response>(209);
		Protocol.SetProtocol<Role_RoleActionChange>(5);
		Protocol.SetRequest<SprotoType.Role_RoleActionChange.request>(5);
		Protocol.SetProtocol<Role_RoleAddBasePoint>(9);
		Protocol.SetRequest<SprotoType.Role_RoleAddBasePoint.request>(9);
		Protocol.SetProtocol<Role_RoleAttributePlanSave>(20009);
		Protocol.SetRequest<SprotoType.Role_RoleAttributePlanSave.request>(20009);
		Protocol.SetResponse<SprotoType.Role_RoleAttributePlanSave.response>(20009);
		// RoleCreate uses tag 1 and RoleLogin uses tag 2; they are the two lowest non-zero tags,
		// and both bind responses. RoleDice at 7 also binds one, while RoleDiceAction 30002,
		// RoleDirChange 6, RoleInfo 30001 and RoleInfoList 30012 do not.
		Protocol.SetProtocol<Role_RoleCreate>(1);
		Protocol.SetRequest<SprotoType.Role_RoleCreate.request>(1);
		Protocol.SetResponse<SprotoType.Role_RoleCreate.response>(1);
		Protocol.SetProtocol<Role_RoleDice>(7);
		Protocol.SetRequest<SprotoType.Role_RoleDice.request>(7);
		Protocol.SetResponse<SprotoType.Role_RoleDice.response>(7);
		Protocol.SetProtocol<Role_RoleDiceAction>(30002);
		Protocol.SetRequest<SprotoType.Role_RoleDiceAction.request>(30002);
		Protocol.SetProtocol<Role_RoleDirChange>(6);
		Protocol.SetRequest<SprotoType.Role_RoleDirChange.request>(6);
		Protocol.SetProtocol<Role_RoleInfo>(30001);
		Protocol.SetRequest<SprotoType.Role_RoleInfo.request>(30001);
		Protocol.SetProtocol<Role_RoleInfoList>(30012);
		Protocol.SetRequest<SprotoType.Role_RoleInfoList.request>(30012);
		Protocol.SetProtocol<Role_RoleLogin>(2);
		Protocol.SetRequest<SprotoType.Role_RoleLogin.request>(2);
		Protocol.SetResponse<SprotoType.Role_RoleLogin.response>(2);
		// RoleModifyFlag 8 and RoleWalk 3 are request-only, while RoleWarp 4 binds a response. The
		// Trans entries that follow, SureTrans 15, SuspendTrans 30007, TransAskResult 18 and
		// others, register request types only.
		Protocol.SetProtocol<Role_RoleModifyFlag>(8);
		Protocol.SetRequest<SprotoType.Role_RoleModifyFlag.request>(8);
		Protocol.SetProtocol<Role_RolePointSave>(32017);
		Protocol.SetRequest<SprotoType.Role_RolePointSave.request>(32017);
		Protocol.SetResponse<SprotoType.Role_RolePointSave.response>(32017);
		Protocol.SetProtocol<Role_RoleWalk>(3);
		Protocol.SetRequest<SprotoType.Role_RoleWalk.request>(3);
		Protocol.SetProtocol<Role_RoleWarp>(4);
		Protocol.SetRequest<SprotoType.Role_RoleWarp.request>(4);
		Protocol.SetResponse<SprotoType.Role_RoleWarp.response>(4);
		Protocol.SetProtocol<Role_SendBlackList>(30011);
		Protocol.SetRequest<SprotoType.Role_SendBlackList.request>(30011);
		Protocol.SetProtocol<Role_SliceChat>(23);
		Protocol.SetRequest<SprotoType.Role_SliceChat.request>(23);
		Protocol.SetProtocol<Role_SureTrans>(15);
		Protocol.SetRequest<SprotoType.Role_SureTrans.request>(15);
		Protocol.SetProtocol<Role_SuspendTrans>(30007);
		Protocol.SetRequest<SprotoType.Role_SuspendTrans.request>(30007);
		Protocol.SetProtocol<Role_SwitchArua>(25);
		Protocol.SetRequest<SprotoType.Role_SwitchArua.request>(25);
		// SwitchRoleGetInfo 32020 and SwitchRoleMange 32019 bind responses, and SwitchRoleInfo
		// 30014 between them does not. SwitchSkin 28, SwitchTile 26 and SwitchTrail 218 all bind
		// responses.
		Protocol.SetProtocol<Role_SwitchRoleGetInfo>(32020);
		Protocol.SetRequest<SprotoType.Role_SwitchRoleGetInfo.request>(32020);
		Protocol.SetResponse<SprotoType.Role_SwitchRoleGetInfo.response>(32020);
		Protocol.SetProtocol<Role_SwitchRoleInfo>(30014);
		Protocol.SetRequest<SprotoType.Role_SwitchRoleInfo.request>(30014);
		Protocol.SetProtocol<Role_SwitchRoleMange>(32019);
		Protocol.SetRequest<SprotoType.Role_SwitchRoleMange.request>(32019);
		Protocol.SetResponse<SprotoType.Role_SwitchRoleMange.response>(32019);
		Protocol.SetProtocol<Role_SwitchSkin>(28);
		Protocol.SetRequest<SprotoType.Role_SwitchSkin.request>(28);
		Protocol.SetResponse<SprotoType.Role_SwitchSkin.response>(28);
		Protocol.SetProtocol<Role_SwitchTile>(26);
		Protocol.SetRequest<SprotoType.Role_SwitchTile.request>(26);
		Protocol.SetResponse<SprotoType.Role_SwitchTile.response>(26);
		Protocol.SetProtocol<Role_SwitchTrail>(218);
		Protocol.SetRequest<SprotoType.Role_SwitchTrail.request>(218);
		Protocol.SetResponse<SprotoType.Role_SwitchTrail.response>(218);
		// SyncSliceChat 30009, the Trans notifications 30004 and 30003, TransRequest 13,
		// UnLoopBattle 21 and UnSureTrans 16 all register only a request type.
		Protocol.SetProtocol<Role_SyncSliceChat>(30009);
		Protocol.SetRequest<SprotoType.Role_SyncSliceChat.request>(30009);
		Protocol.SetProtocol<Role_TransAskResult>(18);
		Protocol.SetRequest<SprotoType.Role_TransAskResult.request>(18);
		Protocol.SetProtocol<Role_TransBeginNotify>(30004);
		Protocol.SetRequest<SprotoType.Role_TransBeginNotify.request>(30004);
		Protocol.SetProtocol<Role_TransOverNotify>(30003);
		Protocol.SetRequest<SprotoType.Role_TransOverNotify.request>(30003);
		Protocol.SetProtocol<Role_TransRequest>(13);
		Protocol.SetRequest<SprotoType.Role_TransRequest.request>(13);
		Protocol.SetProtocol<Role_UnLoopBattle>(21);
		Protocol.SetRequest<SprotoType.Role_UnLoopBattle.request>(21);
		Protocol.SetProtocol<Role_UnSureTrans>(16);
		Protocol.SetRequest<SprotoType.Role_UnSureTrans.request>(16);
		// UpateAccountRole 219 and Vip 213 bind response types. The lowercase changeRoleAttribute
		// 32024 and getAllRidAccount 217 end the Role_ block, each also with a response.
		Protocol.SetProtocol<Role_UpateAccountRole>(219);
		Protocol.SetRequest<SprotoType.Role_UpateAccountRole.request>(219);
		Protocol.SetResponse<SprotoType.Role_UpateAccountRole.response>(219);
		Protocol.SetProtocol<Role_Vip>(213);
		Protocol.SetRequest<SprotoType.Role_Vip.request>(213);
		Protocol.SetResponse<SprotoType.Role_Vip.response>(213);
		Protocol.SetProtocol<Role_changeRoleAttribute>(32024);
		Protocol.SetRequest<SprotoType.Role_changeRoleAttribute.request>(32024);
		Protocol.SetResponse<SprotoType.Role_changeRoleAttribute.response>(32024);
		Protocol.SetProtocol<Role_getAllRidAccount>(217);
		Protocol.SetRequest<SprotoType.Role_getAllRidAccount.request>(217);
		Protocol.SetResponse<SprotoType.Role_getAllRidAccount.response>(217);
		// The ShopBooth_ block uses 1051 to 1065 plus 30851. Every 105x and 106x entry registers a
		// response type except resetSellOutRecordFlag at 1061. GoodsSelledNotify at 30851 is also
		// request-only.
		Protocol.SetProtocol<ShopBooth_AllGoods>(1054);
		Protocol.SetRequest<SprotoType.ShopBooth_AllGoods.request>(1054);
		Protocol.SetResponse<SprotoType.ShopBooth_AllGoods.response>(1054);
		Protocol.SetProtocol<ShopBooth_BuyGoods>(1055);
		Protocol.SetRequest<SprotoType.ShopBooth_BuyGoods.request>(1055);
		Protocol.SetResponse<SprotoType.ShopBooth_BuyGoods.response>(1055);
		Protocol.SetProtocol<ShopBooth_FouceGoods>(1059);
		Protocol.SetRequest<SprotoType.ShopBooth_FouceGoods.request>(1059);
		Protocol.SetResponse<SprotoType.ShopBooth_FouceGoods.response>(1059);
		Protocol.SetProtocol<ShopBooth_GetAllShopBoothType>(1065);
		Protocol.SetRequest<SprotoType.ShopBooth_GetAllShopBoothType.request>(1065);
		Protocol.SetResponse<SprotoType.ShopBooth_GetAllShopBoothType.response>(1065);
		Protocol.SetProtocol<ShopBooth_GetFouceGoods>(1058);
		Protocol.SetRequest<SprotoType.ShopBooth_GetFouceGoods.request>(1058);
		Protocol.SetResponse<SprotoType.ShopBooth_GetFouceGoods.response>(1058);
		Protocol.SetProtocol<ShopBooth_GetReferPrice>(1056);
		Protocol.SetRequest<SprotoType.ShopBooth_GetReferPrice.request>(1056);
		Protocol.SetResponse<SprotoType.ShopBooth_GetReferPrice.response>(1056);
		Protocol.SetProtocol<ShopBooth_GetSelledGoodsPrice>(1064);
		Protocol.SetRequest<SprotoType.ShopBooth_GetSelledGoodsPrice.request>(1064);
		Protocol.SetResponse<SprotoType.ShopBooth_GetSelledGoodsPrice.response>(1064);
		Protocol.SetProtocol<ShopBooth_GetSellingGoods>(1060);
		Protocol.SetRequest<SprotoType.ShopBooth_GetSellingGoods.request>(1060);
		Protocol.SetResponse<SprotoType.ShopBooth_GetSellingGoods.response>(1060);
		Protocol.SetProtocol<ShopBooth_GetShopBoothRecord>(1057);
		Protocol.SetRequest<SprotoType.ShopBooth_GetShopBoothRecord.request>(1057);
		Protocol.SetResponse<SprotoType.ShopBooth_GetShopBoothRecord.response>(1057);
		// GoodsBackOn 1052, GoodsSelf 1053, GoodsUpDown 1051, getGoodsInfo 1063 and
		// getGroupByQuality 1062 bind responses. GoodsSelledNotify sorts between "GoodsSelf" and
		// "GoodsUpDown" because 'l' follows 'f' in "Sel...".
		Protocol.SetProtocol<ShopBooth_GoodsBackOn>(1052);
		Protocol.SetRequest<SprotoType.ShopBooth_GoodsBackOn.request>(1052);
		Protocol.SetResponse<SprotoType.ShopBooth_GoodsBackOn.response>(1052);
		Protocol.SetProtocol<ShopBooth_GoodsSelf>(1053);
		Protocol.SetRequest<SprotoType.ShopBooth_GoodsSelf.request>(1053);
		Protocol.SetResponse<SprotoType.ShopBooth_GoodsSelf.response>(1053);
		Protocol.SetProtocol<ShopBooth_GoodsSelledNotify>(30851);
		Protocol.SetRequest<SprotoType.ShopBooth_GoodsSelledNotify.request>(30851);
		Protocol.SetProtocol<ShopBooth_GoodsUpDown>(1051);
		Protocol.SetRequest<SprotoType.ShopBooth_GoodsUpDown.request>(1051);
		Protocol.SetResponse<SprotoType.ShopBooth_GoodsUpDown.response>(1051);
		Protocol.SetProtocol<ShopBooth_getGoodsInfo>(1063);
		Protocol.SetRequest<SprotoType.ShopBooth_getGoodsInfo.request>(1063);
		Protocol.SetResponse<SprotoType.ShopBooth_getGoodsInfo.response>(1063);
		Protocol.SetProtocol<ShopBooth_getGroupByQuality>(1062);
		Protocol.SetRequest<SprotoType.ShopBooth_getGroupByQuality.request>(1062);
		Protocol.SetResponse<SprotoType.ShopBooth_getGroupByQuality.response>(1062);
		// resetSellOutRecordFlag at 1061 comes last among the ShopBooth_ entries because of its
		// lowercase initial. It binds only a request type. ShopMall_BuyShopMallItem at 1021, next,
		// binds both.
		Protocol.SetProtocol<ShopBooth_resetSellOutRecordFlag>(1061);
		Protocol.SetRequest<SprotoType.ShopBooth_resetSellOutRecordFlag.request>(1061);
		Protocol.SetProtocol<ShopMall_BuyShopMallItem>(1021);
		Protocol.SetRequest<SprotoType.ShopMall_BuyShopMallItem.request>(1021);
		Protocol.SetResponse<SprotoType.ShopMall_BuyShopMallItem.response>(1021);
		// The StrangerEmail_ block uses 32192 to 32200. Six of its eight entries register
		// responses. The two that do not are SendStrangerEmailIsReaded 32195 and
		// SendStrangerEmailMsgToRole 32193.
		Protocol.SetProtocol<StrangerEmail_CreateStangerChat>(32197);
		Protocol.SetRequest<SprotoType.StrangerEmail_CreateStangerChat.request>(32197);
		Protocol.SetResponse<SprotoType.StrangerEmail_CreateStangerChat.response>(32197);
		Protocol.SetProtocol<StrangerEmail_DelStanger>(32200);
		Protocol.SetRequest<SprotoType.StrangerEmail_DelStanger.request>(32200);
		Protocol.SetResponse<SprotoType.StrangerEmail_DelStanger.response>(32200);
		Protocol.SetProtocol<StrangerEmail_GetStangerList>(32198);
		Protocol.SetRequest<SprotoType.StrangerEmail_GetStangerList.request>(32198);
		Protocol.SetResponse<SprotoType.StrangerEmail_GetStangerList.response>(32198);
		Protocol.SetProtocol<StrangerEmail_GetStangerMessageInfo>(32199);
		Protocol.SetRequest<SprotoType.StrangerEmail_GetStangerMessageInfo.request>(32199);
		Protocol.SetResponse<SprotoType.StrangerEmail_GetStangerMessageInfo.response>(32199);
		Protocol.SetProtocol<StrangerEmail_SendStrangerEmailHasRead>(32194);
		Protocol.SetRequest<SprotoType.StrangerEmail_SendStrangerEmailHasRead.request>(32194);
		Protocol.SetResponse<SprotoType.StrangerEmail_SendStrangerEmailHasRead.response>(32194);
		Protocol.SetProtocol<StrangerEmail_SendStrangerEmailIsReaded>(32195);
		Protocol.SetRequest<SprotoType.StrangerEmail_SendStrangerEmailIsReaded.request>(32195);
		Protocol.SetProtocol<StrangerEmail_SendStrangerEmailMsg>(32192);
		Protocol.SetRequest<SprotoType.StrangerEmail_SendStrangerEmailMsg.request>(32192);
		Protocol.SetResponse<SprotoType.StrangerEmail_SendStrangerEmailMsg.response>(32192);
		Protocol.SetProtocol<StrangerEmail_SendStrangerEmailMsgToRole>(32193);
		Protocol.SetRequest<SprotoType.StrangerEmail_SendStrangerEmailMsgToRole.request>(32193);
		// The System_ block mixes 152 to 167 with 30551 and 30552. Each 15x and 16x entry binds
		// request and response, including ChangePassword 162 here. CommonNotify 30552 and
		// KickConnect 30551 are request-only.
		Protocol.SetProtocol<System_ChangePassword>(162);
		Protocol.SetRequest<SprotoType.System_ChangePassword.request>(162);
		Protocol.SetResponse<SprotoType.System_ChangePassword.response>(162);
		Protocol.SetProtocol<System_CommonNotify>(30552);
		Protocol.SetRequest<SprotoType.System_CommonNotify.request>(30552);
		Protocol.SetProtocol<System_CreateRole>(163);
		Protocol.SetRequest<SprotoType.System_CreateRole.request>(163);
		Protocol.SetResponse<SprotoType.System_CreateRole.response>(163);
		Protocol.SetProtocol<System_DeleteRole>(154);
		Protocol.SetRequest<SprotoType.System_DeleteRole.request>(154);
		Protocol.SetResponse<SprotoType.System_DeleteRole.response>(154);
		Protocol.SetProtocol<System_GetLoginPhoneCode>(165);
		Protocol.SetRequest<SprotoType.System_GetLoginPhoneCode.request>(165);
		Protocol.SetResponse<SprotoType.System_GetLoginPhoneCode.response>(165);
		Protocol.SetProtocol<System_GetLoginPhoneCodeStatus>(167);
		Protocol.SetRequest<SprotoType.System_GetLoginPhoneCodeStatus.request>(167);
		Protocol.SetResponse<SprotoType.System_GetLoginPhoneCodeStatus.response>(167);
		// Heart is tag 152 and is registered with a response type, like Chat_Heart at 603. The two
		// heartbeat entries use unrelated tags and separate body types.
		Protocol.SetProtocol<System_Heart>(152);
		Protocol.SetRequest<SprotoType.System_Heart.request>(152);
		Protocol.SetResponse<SprotoType.System_Heart.response>(152);
		Protocol.SetProtocol<System_KickConnect>(30551);
		Protocol.SetRequest<SprotoType.System_KickConnect.request>(30551);
		// LoginAcccount 160, LoginAuth 153, LoginPhone 166, NewDeleteRole 164, RegAccount 161 and
		// ServerList 158 all bind both body types. The type names are spelled exactly as the
		// generic arguments require.
		Protocol.SetProtocol<System_LoginAcccount>(160);
		Protocol.SetRequest<SprotoType.System_LoginAcccount.request>(160);
		Protocol.SetResponse<SprotoType.System_LoginAcccount.response>(160);
		Protocol.SetProtocol<System_LoginAuth>(153);
		Protocol.SetRequest<SprotoType.System_LoginAuth.request>(153);
		Protocol.SetResponse<SprotoType.System_LoginAuth.response>(153);
		Protocol.SetProtocol<System_LoginPhone>(166);
		Protocol.SetRequest<SprotoType.System_LoginPhone.request>(166);
		Protocol.SetResponse<SprotoType.System_LoginPhone.response>(166);
		Protocol.SetProtocol<System_NewDeleteRole>(164);
		Protocol.SetRequest<SprotoType.System_NewDeleteRole.request>(164);
		Protocol.SetResponse<SprotoType.System_NewDeleteRole.response>(164);
		Protocol.SetProtocol<System_RegAccount>(161);
		Protocol.SetRequest<SprotoType.System_RegAccount.request>(161);
		Protocol.SetResponse<SprotoType.System_RegAccount.response>(161);
		Protocol.SetProtocol<System_ServerList>(158);
		Protocol.SetRequest<SprotoType.System_ServerList.request>(158);
		Protocol.SetResponse<SprotoType.System_ServerList.response>(158);
		// The Task_ entries are NewTaskGiveUp 32034, RequestNavigate 402 and TaskGiveUp 401, all
		// with responses. TaskInfo 30151, TaskwaitThingCheck 32070 and Transfer 403 bind request
		// types only.
		Protocol.SetProtocol<Task_NewTaskGiveUp>(32034);
		Protocol.SetRequest<SprotoType.Task_NewTaskGiveUp.request>(32034);
		Protocol.SetResponse<SprotoType.Task_NewTaskGiveUp.response>(32034);
		Protocol.SetProtocol<Task_RequestNavigate>(402);
		Protocol.SetRequest<SprotoType.Task_RequestNavigate.request>(402);
		Protocol.SetResponse<SprotoType.Task_RequestNavigate.response>(402);
		Protocol.SetProtocol<Task_TaskGiveUp>(401);
		Protocol.SetRequest<SprotoType.Task_TaskGiveUp.request>(401);
		Protocol.SetResponse<SprotoType.Task_TaskGiveUp.response>(401);
		Protocol.SetProtocol<Task_TaskInfo>(30151);
		Protocol.SetRequest<SprotoType.Task_TaskInfo.request>(30151);
		Protocol.SetProtocol<Task_TaskwaitThingCheck>(32070);
		Protocol.SetRequest<SprotoType.Task_TaskwaitThingCheck.request>(32070);
		Protocol.SetProtocol<Task_Transfer>(403);
		Protocol.SetRequest<SprotoType.Task_Transfer.request>(403);
		// The Team_ block uses 351 to 374 plus 30401 to 30403. AfkTeam 358 is request-only.
		// ApplyJoinTeam 368 and ApplyJoinTeamResult 369 bind responses, while ApplyLeaderResponse
		// 362 and ApplyListInfo 30403 do not.
		Protocol.SetProtocol<Team_AfkTeam>(358);
		Protocol.SetRequest<SprotoType.Team_AfkTeam.request>(358);
		Protocol.SetProtocol<Team_ApplyJoinTeam>(368);
		Protocol.SetRequest<SprotoType.Team_ApplyJoinTeam.request>(368);
		Protocol.SetResponse<SprotoType.Team_ApplyJoinTeam.response>(368);
		Protocol.SetProtocol<Team_ApplyJoinTeamResult>(369);
		Protocol.SetRequest<SprotoType.Team_ApplyJoinTeamResult.request>(369);
		Protocol.SetResponse<SprotoType.Team_ApplyJoinTeamResult.response>(369);
		Protocol.SetProtocol<Team_ApplyLeaderResponse>(362);
		Protocol.SetRequest<SprotoType.Team_ApplyLeaderResponse.request>(362);
		Protocol.SetProtocol<Team_ApplyListInfo>(30403);
		Protocol.SetRequest<SprotoType.Team_ApplyListInfo.request>(30403);
		// CleanApplyList 370 is request-only, and GetApplyList 371 and InviteResponse 357 bind
		// responses. LeaderCallResponse 365 has none, which again shows a "Response" suffix does
		// not imply a response type.
		Protocol.SetProtocol<Team_CleanApplyList>(370);
		Protocol.SetRequest<SprotoType.Team_CleanApplyList.request>(370);
		Protocol.SetProtocol<Team_GetApplyList>(371);
		Protocol.SetRequest<SprotoType.Team_GetApplyList.request>(371);
		Protocol.SetResponse<SprotoType.Team_GetApplyList.response>(371);
		Protocol.SetProtocol<Team_InviteResponse>(357);
		Protocol.SetRequest<SprotoType.Team_InviteResponse.request>(357);
		Protocol.SetResponse<SprotoType.Team_InviteResponse.response>(357);
		Protocol.SetProtocol<Team_LeaderCallResponse>(365);
		Protocol.SetRequest<SprotoType.Team_LeaderCallResponse.request>(365);
		// ModifyTarget 367, PartnerJoin 372, RecallTeam 364, RequestLeader 361 and ReturnTeam 363
		// bind response types. NotifyWorld 366 is request-only.
		Protocol.SetProtocol<Team_ModifyTarget>(367);
		Protocol.SetRequest<SprotoType.Team_ModifyTarget.request>(367);
		Protocol.SetResponse<SprotoType.Team_ModifyTarget.response>(367);
		Protocol.SetProtocol<Team_NotifyWorld>(366);
		Protocol.SetRequest<SprotoType.Team_NotifyWorld.request>(366);
		Protocol.SetProtocol<Team_PartnerJoin>(372);
		Protocol.SetRequest<SprotoType.Team_PartnerJoin.request>(372);
		Protocol.SetResponse<SprotoType.Team_PartnerJoin.response>(372);
		Protocol.SetProtocol<Team_RecallTeam>(364);
		Protocol.SetRequest<SprotoType.Team_RecallTeam.request>(364);
		Protocol.SetResponse<SprotoType.Team_RecallTeam.response>(364);
		Protocol.SetProtocol<Team_RequestLeader>(361);
		Protocol.SetRequest<SprotoType.Team_RequestLeader.request>(361);
		Protocol.SetResponse<SprotoType.Team_RequestLeader.response>(361);
		Protocol.SetProtocol<Team_ReturnTeam>(363);
		Protocol.SetRequest<SprotoType.Team_ReturnTeam.request>(363);
		Protocol.SetResponse<SprotoType.Team_ReturnTeam.response>(363);
		// TeamCreate 351 and TeamDismiss 373 are request-only, TeamFarJoin 374 binds a response,
		// and the remaining Team_ entries, from TeamInfo 30401 to TransferLeaderResponse 360, bind
		// request types only.
		Protocol.SetProtocol<Team_TeamCreate>(351);
		Protocol.SetRequest<SprotoType.Team_TeamCreate.request>(351);
		Protocol.SetProtocol<Team_TeamDismiss>(373);
		Protocol.SetRequest<SprotoType.Team_TeamDismiss.request>(373);
		Protocol.SetProtocol<Team_TeamFarJoin>(374);
		Protocol.SetRequest<SprotoType.Team_TeamFarJoin.request>(374);
		Protocol.SetResponse<SprotoType.Team_TeamFarJoin.response>(374);
		Protocol.SetProtocol<Team_TeamInfo>(30401);
		Protocol.SetRequest<SprotoType.Team_TeamInfo.request>(30401);
		Protocol.SetProtocol<Team_TeamInvite>(352);
		Protocol.SetRequest<SprotoType.Team_TeamInvite.request>(352);
		Protocol.SetProtocol<Team_TeamKick>(355);
		Protocol.SetRequest<SprotoType.Team_TeamKick.request>(355);
		Protocol.SetProtocol<Team_TeamLeave>(354);
		Protocol.SetRequest<SprotoType.Team_TeamLeave.request>(354);
		Protocol.SetProtocol<Team_TeamNotify>(30402);
		Protocol.SetRequest<SprotoType.Team_TeamNotify.request>(30402);
		Protocol.SetProtocol<Team_TransferLeader>(359);
		Protocol.SetRequest<SprotoType.Team_TransferLeader.request>(359);
		Protocol.SetProtocol<Team_TransferLeaderResponse>(360);
		Protocol.SetRequest<SprotoType.Team_TransferLeaderResponse.request>(360);
		// Transfer_OtherTransfer 802 and Transfer_TransferTo 801 both register request and
		// response. User_RoleInfo at 32233, after them, registers only a request type.
		Protocol.SetProtocol<Transfer_OtherTransfer>(802);
		Protocol.SetRequest<SprotoType.Transfer_OtherTransfer.request>(802);
		Protocol.SetResponse<SprotoType.Transfer_OtherTransfer.response>(802);
		Protocol.SetProtocol<Transfer_TransferTo>(801);
		Protocol.SetRequest<SprotoType.Transfer_TransferTo.request>(801);
		Protocol.SetResponse<SprotoType.Transfer_TransferTo.response>(801);
		Protocol.SetProtocol<User_RoleInfo>(32233);
		Protocol.SetRequest<SprotoType.User_RoleInfo.request>(32233);
		// The WaiGua_ block uses 32239 to 32259, plus 32281, 32282 and 32298. Every entry binds a
		// response type except CatchPetFreshDelInfo at 32256.
		Protocol.SetProtocol<WaiGua_AddAutoTalkToWorldInfo>(32255);
		Protocol.SetRequest<SprotoType.WaiGua_AddAutoTalkToWorldInfo.request>(32255);
		Protocol.SetResponse<SprotoType.WaiGua_AddAutoTalkToWorldInfo.response>(32255);
		Protocol.SetProtocol<WaiGua_AutoEatOffLineItem>(32282);
		Protocol.SetRequest<SprotoType.WaiGua_AutoEatOffLineItem.request>(32282);
		Protocol.SetResponse<SprotoType.WaiGua_AutoEatOffLineItem.response>(32282);
		Protocol.SetProtocol<WaiGua_AutoRolePointSet>(32281);
		Protocol.SetRequest<SprotoType.WaiGua_AutoRolePointSet.request>(32281);
		Protocol.SetResponse<SprotoType.WaiGua_AutoRolePointSet.response>(32281);
		Protocol.SetProtocol<WaiGua_AutoTalkToDelWorldInfo>(32259);
		Protocol.SetRequest<SprotoType.WaiGua_AutoTalkToDelWorldInfo.request>(32259);
		Protocol.SetResponse<SprotoType.WaiGua_AutoTalkToDelWorldInfo.response>(32259);
		Protocol.SetProtocol<WaiGua_AutoTalkToWorldInfoChangeIndex>(32257);
		Protocol.SetRequest<SprotoType.WaiGua_AutoTalkToWorldInfoChangeIndex.request>(32257);
		Protocol.SetResponse<SprotoType.WaiGua_AutoTalkToWorldInfoChangeIndex.response>(32257);
		Protocol.SetProtocol<WaiGua_AutoTalkToWorldInfoOpenOrClose>(32258);
		Protocol.SetRequest<SprotoType.WaiGua_AutoTalkToWorldInfoOpenOrClose.request>(32258);
		Protocol.SetResponse<SprotoType.WaiGua_AutoTalkToWorldInfoOpenOrClose.response>(32258);
		Protocol.SetProtocol<WaiGua_CatchPetFreshDelInfo>(32256);
		Protocol.SetRequest<SprotoType.WaiGua_CatchPetFreshDelInfo.request>(32256);
		// CatchPetSetting 32245, CatchPetSettingCleanDelInfo 32253 and CatchPetSettingDelInfo
		// 32247 all bind responses. The longer names follow the shorter one that is their prefix.
		Protocol.SetProtocol<WaiGua_CatchPetSetting>(32245);
		Protocol.SetRequest<SprotoType.WaiGua_CatchPetSetting.request>(32245);
		Protocol.SetResponse<SprotoType.WaiGua_CatchPetSetting.response>(32245);
		Protocol.SetProtocol<WaiGua_CatchPetSettingCleanDelInfo>(32253);
		Protocol.SetRequest<SprotoType.WaiGua_CatchPetSettingCleanDelInfo.request>(32253);
		Protocol.SetResponse<SprotoType.WaiGua_CatchPetSettingCleanDelInfo.response>(32253);
		Protocol.SetProtocol<WaiGua_CatchPetSettingDelInfo>(32247);
		Protocol.SetRequest<SprotoType.WaiGua_CatchPetSettingDelInfo.request>(32247);
		Protocol.SetResponse<SprotoType.WaiGua_CatchPetSettingDelInfo.response>(32247);
		// The six FastBattle entries hold the consecutive tags 32239 to 32244, with the Setting
		// variants following Handle in name order. Each registers request and response types.
		Protocol.SetProtocol<WaiGua_FastBattleHandle>(32239);
		Protocol.SetRequest<SprotoType.WaiGua_FastBattleHandle.request>(32239);
		Protocol.SetResponse<SprotoType.WaiGua_FastBattleHandle.response>(32239);
		Protocol.SetProtocol<WaiGua_FastBattleSettingChange>(32240);
		Protocol.SetRequest<SprotoType.WaiGua_FastBattleSettingChange.request>(32240);
		Protocol.SetResponse<SprotoType.WaiGua_FastBattleSettingChange.response>(32240);
		Protocol.SetProtocol<WaiGua_FastBattleSettingHpChange>(32241);
		Protocol.SetRequest<SprotoType.WaiGua_FastBattleSettingHpChange.request>(32241);
		Protocol.SetResponse<SprotoType.WaiGua_FastBattleSettingHpChange.response>(32241);
		Protocol.SetProtocol<WaiGua_FastBattleSettingMpChange>(32242);
		Protocol.SetRequest<SprotoType.WaiGua_FastBattleSettingMpChange.request>(32242);
		Protocol.SetResponse<SprotoType.WaiGua_FastBattleSettingMpChange.response>(32242);
		Protocol.SetProtocol<WaiGua_FastBattleSettingMpSkillChange>(32243);
		Protocol.SetRequest<SprotoType.WaiGua_FastBattleSettingMpSkillChange.request>(32243);
		Protocol.SetResponse<SprotoType.WaiGua_FastBattleSettingMpSkillChange.response>(32243);
		Protocol.SetProtocol<WaiGua_FastBattleSettingReviveSkillChange>(32244);
		Protocol.SetRequest<SprotoType.WaiGua_FastBattleSettingReviveSkillChange.request>(32244);
		Protocol.SetResponse<SprotoType.WaiGua_FastBattleSettingReviveSkillChange.response>(32244);
		Protocol.SetProtocol<WaiGua_GetAutoTalkToWorldInfo>(32254);
		Protocol.SetRequest<SprotoType.WaiGua_GetAutoTalkToWorldInfo.request>(32254);
		Protocol.SetResponse<SprotoType.WaiGua_GetAutoTalkToWorldInfo.response>(32254);
		// NomalSettingEatExpItem 32249, NomalSettingHandleHeal 32298 and NomalSettingHandlePet
		// 32248 bind responses. HandleHeal's much higher tag does not affect its place between the
		// other two.
		Protocol.SetProtocol<WaiGua_NomalSettingEatExpItem>(32249);
		Protocol.SetRequest<SprotoType.WaiGua_NomalSettingEatExpItem.request>(32249);
		Protocol.SetResponse<SprotoType.WaiGua_NomalSettingEatExpItem.response>(32249);
		Protocol.SetProtocol<WaiGua_NomalSettingHandleHeal>(32298);
		Protocol.SetRequest<SprotoType.WaiGua_NomalSettingHandleHeal.request>(32298);
		Protocol.SetResponse<SprotoType.WaiGua_NomalSettingHandleHeal.response>(32298);
		Protocol.SetProtocol<WaiGua_NomalSettingHandlePet>(32248);
		Protocol.SetRequest<SprotoType.WaiGua_NomalSettingHandlePet.request>(32248);
		Protocol.SetResponse<SprotoType.WaiGua_NomalSettingHandlePet.response>(32248);
		// The WarOrder_ entries use 20002 to 20005 and 20007. All five bind request and response
		// types. HandleWarOrderTask 20005 is listed first because "Handle" sorts before "Receive"
		// and "Refresh".
		Protocol.SetProtocol<WarOrder_HandleWarOrderTask>(20005);
		Protocol.SetRequest<SprotoType.WarOrder_HandleWarOrderTask.request>(20005);
		Protocol.SetResponse<SprotoType.WarOrder_HandleWarOrderTask.response>(20005);
		Protocol.SetProtocol<WarOrder_ReceiveWarOrderDayWages>(20003);
		Protocol.SetRequest<SprotoType.WarOrder_ReceiveWarOrderDayWages.request>(20003);
		Protocol.SetResponse<SprotoType.WarOrder_ReceiveWarOrderDayWages.response>(20003);
		Protocol.SetProtocol<WarOrder_ReceiveWarOrderLevelGift>(20002);
		Protocol.SetRequest<SprotoType.WarOrder_ReceiveWarOrderLevelGift.request>(20002);
		Protocol.SetResponse<SprotoType.WarOrder_ReceiveWarOrderLevelGift.response>(20002);
		Protocol.SetProtocol<WarOrder_RefreshWarOrderTask>(20004);
		Protocol.SetRequest<SprotoType.WarOrder_RefreshWarOrderTask.request>(20004);
		Protocol.SetResponse<SprotoType.WarOrder_RefreshWarOrderTask.response>(20004);
		// RemoteSweepNpc at 20007 is the final registration, and it binds both body types. A
		// protocol whose name sorts after WarOrder_ would go below it. Whatever its position, it
		// needs the same tag in every call for that protocol.
		Protocol.SetProtocol<WarOrder_RemoteSweepNpc>(20007);
		Protocol.SetRequest<SprotoType.WarOrder_RemoteSweepNpc.request>(20007);
		Protocol.SetResponse<SprotoType.WarOrder_RemoteSweepNpc.response>(20007);
	}
}
