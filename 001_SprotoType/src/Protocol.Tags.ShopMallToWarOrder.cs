/*
 * Numeric message tags for the Sproto protocol, one nested class per message, named by module and
 * message; e.g. Team_TeamCreate has tag 351. Classes are in name order, not tag order, and no two
 * tags here repeat. Because each Tag is const, its value is compiled into any code that reads it,
 * so changing a value means rebuilding that code.
 */
using Sproto;
#pragma warning disable 219
public partial class Protocol : Sproto.ProtocolBase
{
	/// <summary>
	/// ShopMall_BuyShopMallItem's tag 1021 stands apart from every other band of tags here.
	/// </summary>
	public class ShopMall_BuyShopMallItem 
	{
		public const int Tag = 1021;
	}
	/// <summary>
	/// StrangerEmail tags run from 32192 to 32200, so in name order they look shuffled. For
	/// example, CreateStangerChat (32197) comes before DelStanger (32200), which comes before
	/// GetStangerList (32198).
	/// </summary>
	public class StrangerEmail_CreateStangerChat 
	{
		public const int Tag = 32197;
	}
	public class StrangerEmail_DelStanger 
	{
		public const int Tag = 32200;
	}
	public class StrangerEmail_GetStangerList 
	{
		public const int Tag = 32198;
	}
	public class StrangerEmail_GetStangerMessageInfo 
	{
		public const int Tag = 32199;
	}
	public class StrangerEmail_SendStrangerEmailHasRead 
	{
		public const int Tag = 32194;
	}
	public class StrangerEmail_SendStrangerEmailIsReaded 
	{
		public const int Tag = 32195;
	}
	public class StrangerEmail_SendStrangerEmailMsg 
	{
		public const int Tag = 32192;
	}
	public class StrangerEmail_SendStrangerEmailMsgToRole 
	{
		public const int Tag = 32193;
	}
	/// <summary>
	/// System tags fall in two bands: most lie between 152 and 167, while CommonNotify and
	/// KickConnect use 30552 and 30551.
	/// </summary>
	public class System_ChangePassword 
	{
		public const int Tag = 162;
	}
	public class System_CommonNotify 
	{
		public const int Tag = 30552;
	}
	public class System_CreateRole 
	{
		public const int Tag = 163;
	}
	public class System_DeleteRole 
	{
		public const int Tag = 154;
	}
	public class System_GetLoginPhoneCode 
	{
		public const int Tag = 165;
	}
	public class System_GetLoginPhoneCodeStatus 
	{
		public const int Tag = 167;
	}
	public class System_Heart 
	{
		public const int Tag = 152;
	}
	public class System_KickConnect 
	{
		public const int Tag = 30551;
	}
	public class System_LoginAcccount 
	{
		public const int Tag = 160;
	}
	public class System_LoginAuth 
	{
		public const int Tag = 153;
	}
	public class System_LoginPhone 
	{
		public const int Tag = 166;
	}
	public class System_NewDeleteRole 
	{
		public const int Tag = 164;
	}
	public class System_RegAccount 
	{
		public const int Tag = 161;
	}
	public class System_ServerList 
	{
		public const int Tag = 158;
	}
	/// <summary>
	/// Task tags are 401 to 403, except TaskInfo at 30151, NewTaskGiveUp at 32034 and
	/// TaskwaitThingCheck at 32070.
	/// </summary>
	public class Task_NewTaskGiveUp 
	{
		public const int Tag = 32034;
	}
	public class Task_RequestNavigate 
	{
		public const int Tag = 402;
	}
	public class Task_TaskGiveUp 
	{
		public const int Tag = 401;
	}
	public class Task_TaskInfo 
	{
		public const int Tag = 30151;
	}
	public class Task_TaskwaitThingCheck 
	{
		public const int Tag = 32070;
	}
	public class Task_Transfer 
	{
		public const int Tag = 403;
	}
	/// <summary>
	/// Most Team tags lie between 351 and 374, while ApplyListInfo, TeamInfo and TeamNotify use
	/// 30403, 30401 and 30402.
	/// </summary>
	public class Team_AfkTeam 
	{
		public const int Tag = 358;
	}
	public class Team_ApplyJoinTeam 
	{
		public const int Tag = 368;
	}
	public class Team_ApplyJoinTeamResult 
	{
		public const int Tag = 369;
	}
	public class Team_ApplyLeaderResponse 
	{
		public const int Tag = 362;
	}
	public class Team_ApplyListInfo 
	{
		public const int Tag = 30403;
	}
	public class Team_CleanApplyList 
	{
		public const int Tag = 370;
	}
	public class Team_GetApplyList 
	{
		public const int Tag = 371;
	}
	public class Team_InviteResponse 
	{
		public const int Tag = 357;
	}
	public class Team_LeaderCallResponse 
	{
		public const int Tag = 365;
	}
	public class Team_ModifyTarget 
	{
		public const int Tag = 367;
	}
	public class Team_NotifyWorld 
	{
		public const int Tag = 366;
	}
	public class Team_PartnerJoin 
	{
		public const int Tag = 372;
	}
	public class Team_RecallTeam 
	{
		public const int Tag = 364;
	}
	public class Team_RequestLeader 
	{
		public const int Tag = 361;
	}
	public class Team_ReturnTeam 
	{
		public const int Tag = 363;
	}
	public class Team_TeamCreate 
	{
		public const int Tag = 351;
	}
	public class Team_TeamDismiss 
	{
		public const int Tag = 373;
	}
	public class Team_TeamFarJoin 
	{
		public const int Tag = 374;
	}
	public class Team_TeamInfo 
	{
		public const int Tag = 30401;
	}
	public class Team_TeamInvite 
	{
		public const int Tag = 352;
	}
	public class Team_TeamKick 
	{
		public const int Tag = 355;
	}
	public class Team_TeamLeave 
	{
		public const int Tag = 354;
	}
	public class Team_TeamNotify 
	{
		public const int Tag = 30402;
	}
	public class Team_TransferLeader 
	{
		public const int Tag = 359;
	}
	public class Team_TransferLeaderResponse 
	{
		public const int Tag = 360;
	}
	/// <summary>
	/// Transfer uses 802 and 801, and User_RoleInfo uses 32233.
	/// </summary>
	public class Transfer_OtherTransfer 
	{
		public const int Tag = 802;
	}
	public class Transfer_TransferTo 
	{
		public const int Tag = 801;
	}
	public class User_RoleInfo 
	{
		public const int Tag = 32233;
	}
	/// <summary>
	/// WaiGua tags lie between 32239 and 32282, except NomalSettingHandleHeal at 32298.
	/// </summary>
	public class WaiGua_AddAutoTalkToWorldInfo 
	{
		public const int Tag = 32255;
	}
	public class WaiGua_AutoEatOffLineItem 
	{
		public const int Tag = 32282;
	}
	public class WaiGua_AutoRolePointSet 
	{
		public const int Tag = 32281;
	}
	public class WaiGua_AutoTalkToDelWorldInfo 
	{
		public const int Tag = 32259;
	}
	public class WaiGua_AutoTalkToWorldInfoChangeIndex 
	{
		public const int Tag = 32257;
	}
	public class WaiGua_AutoTalkToWorldInfoOpenOrClose 
	{
		public const int Tag = 32258;
	}
	public class WaiGua_CatchPetFreshDelInfo 
	{
		public const int Tag = 32256;
	}
	public class WaiGua_CatchPetSetting 
	{
		public const int Tag = 32245;
	}
	public class WaiGua_CatchPetSettingCleanDelInfo 
	{
		public const int Tag = 32253;
	}
	public class WaiGua_CatchPetSettingDelInfo 
	{
		public const int Tag = 32247;
	}
	public class WaiGua_FastBattleHandle 
	{
		public const int Tag = 32239;
	}
	public class WaiGua_FastBattleSettingChange 
	{
		public const int Tag = 32240;
	}
	public class WaiGua_FastBattleSettingHpChange 
	{
		public const int Tag = 32241;
	}
	public class WaiGua_FastBattleSettingMpChange 
	{
		public const int Tag = 32242;
	}
	public class WaiGua_FastBattleSettingMpSkillChange 
	{
		public const int Tag = 32243;
	}
	public class WaiGua_FastBattleSettingReviveSkillChange 
	{
		public const int Tag = 32244;
	}
	public class WaiGua_GetAutoTalkToWorldInfo 
	{
		public const int Tag = 32254;
	}
	public class WaiGua_NomalSettingEatExpItem 
	{
		public const int Tag = 32249;
	}
	public class WaiGua_NomalSettingHandleHeal 
	{
		public const int Tag = 32298;
	}
	public class WaiGua_NomalSettingHandlePet 
	{
		public const int Tag = 32248;
	}
	/// <summary>
	/// WarOrder tags are 20002 to 20005 and 20007.
	/// </summary>
	public class WarOrder_HandleWarOrderTask 
	{
		public const int Tag = 20005;
	}
	public class WarOrder_ReceiveWarOrderDayWages 
	{
		public const int Tag = 20003;
	}
	public class WarOrder_ReceiveWarOrderLevelGift 
	{
		public const int Tag = 20002;
	}
	public class WarOrder_RefreshWarOrderTask 
	{
		public const int Tag = 20004;
	}
	public class WarOrder_RemoteSweepNpc 
	{
		public const int Tag = 20007;
	}
}
