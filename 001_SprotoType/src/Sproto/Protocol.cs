    public partial class Protocol : Sproto.ProtocolBase
    {
        /// <summary>
        /// Single shared instance, created by the static field initializer the first time the
        /// Protocol type is initialized. The field is not readonly, so any code can assign a
        /// different object to it. Reading a nested Tag needs neither this instance nor type
        /// initialization, because each Tag is a compile-time constant that belongs to its type.
        /// </summary>
        public static Protocol Instance = new Protocol();
        
        /// <summary>
        /// Each nested class in Protocol follows the same pattern: a public class with no instance
        /// state whose only member is a const int Tag. Callers read the number as
        /// Protocol.ClassName.Tag without creating anything. The classes are sorted by name in
        /// ordinal order, not by tag value, so where an entry sits says nothing about its number.
        /// </summary>
        public class AccountProtocol_CreateRoleByPhoneCode
        {
            /// <summary>
            /// Because Tag is const, the compiler copies the value into every place that reads it,
            /// including other assemblies. Changing a number therefore only takes effect in callers
            /// after they are rebuilt. No two Tag values in this class repeat, so a new entry
            /// should take a number that is not already used.
            /// </summary>
            public const int Tag = 168;
        }
        
        /// <summary>
        /// 168 and 169 are the only tags in the 100s band. They sit just after the Battle_ values
        /// 101–109, so a new Battle_ entry above 109 would have to skip these two.
        /// </summary>
        public class AccountProtocol_NewDeleteRoleByPhoneCode
        {
            public const int Tag = 169;
        }
        
        /// <summary>
        /// The Activity_ entries with tags 32292–32297 form one unbroken run. RoleLevelActivity
        /// uses 32292–32294 and EveryDayReward uses 32295–32297.
        /// </summary>
        public class Activity_EveryDayRewardGet
        {
            public const int Tag = 32296;
        }
        
        public class Activity_EveryDayRewardGetExtra
        {
            public const int Tag = 32297;
        }
        
        /// <summary>
        /// This entry's tag, 32295, is lower than those of the two entries above it (32296, 32297).
        /// It is placed third only because "GetInfo" sorts after "GetExtra" by name.
        /// </summary>
        public class Activity_EveryDayRewardGetInfo
        {
            public const int Tag = 32295;
        }
        
        /// <summary>
        /// 31001 and 31002 (RandFb and VideosMgr below) are the only values in the 31000s. Every
        /// other Activity_ tag is in the 32290s.
        /// </summary>
        public class Activity_RandFb
        {
            public const int Tag = 31001;
        }
        
        public class Activity_RoleLevelActivityGetReward
        {
            public const int Tag = 32293;
        }
        
        public class Activity_RoleLevelActivityInfo
        {
            public const int Tag = 32292;
        }
        
        public class Activity_RoleLevelActivityRecord
        {
            public const int Tag = 32294;
        }
        
        public class Activity_VideosMgr
        {
            public const int Tag = 31002;
        }
        
        /// <summary>
        /// Battle_ tags fall into three groups. 101–109 are each used once, 30101–30110 are each
        /// used once, and 32326 (MustExistBattle) stands alone. The two runs share their last
        /// digits, but the code pairs no entries with each other, so matching 101 with 30101 by
        /// digits is not backed by anything here.
        /// </summary>
        public class Battle_BattleAllInfo
        {
            public const int Tag = 109;
        }
        
        public class Battle_BattleBarrage
        {
            public const int Tag = 107;
        }
        
        public class Battle_BattleBarrageMsg
        {
            public const int Tag = 30107;
        }
        
        public class Battle_BattleCmdBegin
        {
            public const int Tag = 30105;
        }
        
        public class Battle_BattleCmdSeq
        {
            public const int Tag = 30103;
        }
        
        public class Battle_BattleCreatePvP
        {
            public const int Tag = 104;
        }
        
        public class Battle_BattleEnd
        {
            public const int Tag = 30104;
        }
        
        public class Battle_BattleEscapeOver
        {
            public const int Tag = 103;
        }
        
        public class Battle_BattleInit
        {
            /// <summary>
            /// 30101 is the lowest value of the Battle_ 30101–30110 run. The next free number after
            /// that run is 30111, because Battle_ServerClose already holds 30110.
            /// </summary>
            public const int Tag = 30101;
        }
        
        public class Battle_BattlePlayOver
        {
            public const int Tag = 102;
        }
        
        public class Battle_BattlePvPRequest
        {
            public const int Tag = 30109;
        }
        
        public class Battle_BattlePvPResponse
        {
            public const int Tag = 108;
        }
        
        public class Battle_BattleRoleCmd
        {
            /// <summary>
            /// 101 is the lowest Battle_ value in the low run. Together with Battle_BattleAllInfo
            /// at 109, that run is full from 101 through 109.
            /// </summary>
            public const int Tag = 101;
        }
        
        public class Battle_BattleRoleInfo
        {
            public const int Tag = 30102;
        }
        
        public class Battle_BattleWatch
        {
            public const int Tag = 105;
        }
        
        public class Battle_BattleWatchCount
        {
            public const int Tag = 30108;
        }
        
        public class Battle_BattleWatchEnd
        {
            public const int Tag = 106;
        }
        
        public class Battle_BattleWatchInterrupt
        {
            public const int Tag = 30106;
        }
        
        public class Battle_MustExistBattle
        {
            /// <summary>
            /// 32326 lies outside both Battle_ runs. In this class it sits between
            /// NewPet_HandleRandArua (32324) and NewGuild_NewManorFightReg (32328); 32325 and 32327
            /// are unused.
            /// </summary>
            public const int Tag = 32326;
        }
        
        public class Battle_ServerClose
        {
            public const int Tag = 30110;
        }
        
        /// <summary>
        /// Chat_ uses 601–603 (BlackList 602, Heart 603, SendMsg 601) plus a single value, 30451,
        /// for PushMsg.
        /// </summary>
        public class Chat_BlackList
        {
            public const int Tag = 602;
        }
        
        public class Chat_Heart
        {
            public const int Tag = 603;
        }
        
        public class Chat_PushMsg
        {
            public const int Tag = 30451;
        }
        
        public class Chat_SendMsg
        {
            public const int Tag = 601;
        }
        
        /// <summary>
        /// Dungeo_ entries use 1001–1005 and 30651–30654, both unbroken. The "Dungeo" spelling is
        /// part of each class name, and callers must match it exactly.
        /// </summary>
        public class Dungeo_EnterDungeo
        {
            public const int Tag = 1001;
        }
        
        public class Dungeo_FinishDungeo
        {
            public const int Tag = 30651;
        }
        
        public class Dungeo_LevelNotEnough
        {
            public const int Tag = 30654;
        }
        
        public class Dungeo_RefuseSyncDungeoTask
        {
            public const int Tag = 30653;
        }
        
        public class Dungeo_RequestFinishFlag
        {
            public const int Tag = 1005;
        }
        
        public class Dungeo_RequestReward
        {
            public const int Tag = 1004;
        }
        
        public class Dungeo_StopSyncTask
        {
            public const int Tag = 1003;
        }
        
        public class Dungeo_SyncDungeoTask
        {
            public const int Tag = 30652;
        }
        
        public class Dungeo_SyncTaskConfirmResult
        {
            public const int Tag = 1002;
        }
        
        /// <summary>
        /// Email_ uses 851–855 and 30601–30602. The numeric order is FetchAttach 851, Delete 852,
        /// Send 853, ReadEmail 854, DeleteAll 855, which differs from the name order shown.
        /// </summary>
        public class Email_EmailDelete
        {
            public const int Tag = 852;
        }
        
        public class Email_EmailDeleteAll
        {
            public const int Tag = 855;
        }
        
        public class Email_EmailInfo
        {
            public const int Tag = 30601;
        }
        
        public class Email_EmailSend
        {
            public const int Tag = 853;
        }
        
        public class Email_FetchAttach
        {
            public const int Tag = 851;
        }
        
        public class Email_NewEmailInfo
        {
            public const int Tag = 30602;
        }
        
        public class Email_ReadEmail
        {
            public const int Tag = 854;
        }
        
        /// <summary>
        /// Friend_ uses 902, 904 and 905, plus 30611–30612. Numbers 901 and 903 are not taken by
        /// any entry in this class.
        /// </summary>
        public class Friend_ApplyFriend
        {
            public const int Tag = 904;
        }
        
        public class Friend_DeleteFriend
        {
            public const int Tag = 902;
        }
        
        public class Friend_FriendAddApply
        {
            public const int Tag = 30612;
        }
        
        public class Friend_FriendInfo
        {
            public const int Tag = 30611;
        }
        
        public class Friend_GetFriendList
        {
            public const int Tag = 905;
        }
        
        /// <summary>
        /// 0 is the smallest tag here and the only zero. It is also the default value of an
        /// unassigned int, so an int field that was never set compares equal to GateMessage.Tag.
        /// </summary>
        public class GateMessage
        {
            public const int Tag = 0;
        }
        
        /// <summary>
        /// Guild_ tags cover 951–982, with 973 the only number in that span without an entry, plus
        /// 30631–30638. For example, 970 (WarpGuildMap) and 971 (LevelUpBuild) are neighbours by
        /// value even though their names are far apart.
        /// </summary>
        public class Guild_AgreeApplyGuild
        {
            public const int Tag = 956;
        }
        
        public class Guild_ApplyGuild
        {
            public const int Tag = 955;
        }
        
        public class Guild_AutoReciveModify
        {
            public const int Tag = 964;
        }
        
        public class Guild_BuyGuildShop
        {
            public const int Tag = 977;
        }
        
        public class Guild_CleanApplyList
        {
            public const int Tag = 966;
        }
        
        public class Guild_CreateGuild
        {
            public const int Tag = 951;
        }
        
        public class Guild_DeleteBuild
        {
            public const int Tag = 972;
        }
        
        public class Guild_DisbandGuild
        {
            public const int Tag = 954;
        }
        
        public class Guild_ExitManorFight
        {
            public const int Tag = 968;
        }
        
        public class Guild_GetAllManorGuild
        {
            public const int Tag = 980;
        }
        
        public class Guild_GetBuildTask
        {
            public const int Tag = 974;
        }
        
        public class Guild_GetFamilyBattleInfo
        {
            public const int Tag = 979;
        }
        
        public class Guild_GetFamilyBattleList
        {
            public const int Tag = 978;
        }
        
        public class Guild_GetGuildInfo
        {
            public const int Tag = 959;
        }
        
        public class Guild_GuildExit
        {
            public const int Tag = 962;
        }
        
        /// <summary>
        /// 30631 starts the Guild_ run 30631–30638. That run is complete: GuildInfo 30631,
        /// GuildNotify 30632, UpdateGuildEvent 30633, UpdateGuildApply 30634, UpdateGuildMember
        /// 30635, ManorFightDetail 30636, ManorFightGuildList 30637, PkGameList 30638.
        /// </summary>
        public class Guild_GuildInfo
        {
            public const int Tag = 30631;
        }
        
        public class Guild_GuildKick
        {
            public const int Tag = 960;
        }
        
        public class Guild_GuildList
        {
            public const int Tag = 952;
        }
        
        public class Guild_GuildMemberInfo
        {
            public const int Tag = 953;
        }
        
        public class Guild_GuildNotify
        {
            public const int Tag = 30632;
        }
        
        public class Guild_GuildPromotion
        {
            public const int Tag = 961;
        }
        
        public class Guild_InviteGuild
        {
            public const int Tag = 957;
        }
        
        public class Guild_InviteGuildResponse
        {
            public const int Tag = 958;
        }
        
        public class Guild_LevelUpBuild
        {
            public const int Tag = 971;
        }
        
        public class Guild_MakeRideInvite
        {
            public const int Tag = 969;
        }
        
        public class Guild_ManorCallResponse
        {
            public const int Tag = 967;
        }
        
        public class Guild_ManorFightDetail
        {
            public const int Tag = 30636;
        }
        
        public class Guild_ManorFightGuildList
        {
            public const int Tag = 30637;
        }
        
        public class Guild_ModifyDeclare
        {
            public const int Tag = 981;
        }
        
        public class Guild_MoveBuild
        {
            public const int Tag = 976;
        }
        
        public class Guild_PkGameList
        {
            public const int Tag = 30638;
        }
        
        public class Guild_PlaceBuild
        {
            public const int Tag = 975;
        }
        
        public class Guild_RefreshApplyList
        {
            public const int Tag = 965;
        }
        
        public class Guild_RefuseApplyGuild
        {
            public const int Tag = 963;
        }
        
        /// <summary>
        /// 982 is the highest value in the Guild_ 951–982 span, so a new entry there would go to
        /// 973 or above 982.
        /// </summary>
        public class Guild_SendGuildList
        {
            public const int Tag = 982;
        }
        
        public class Guild_UpdateGuildApply
        {
            public const int Tag = 30634;
        }
        
        public class Guild_UpdateGuildEvent
        {
            public const int Tag = 30633;
        }
        
        public class Guild_UpdateGuildMember
        {
            public const int Tag = 30635;
        }
        
        public class Guild_WarpGuildMap
        {
            public const int Tag = 970;
        }
        
        /// <summary>
        /// ItemHandle_ entries sort before Item_ because ordinal order places 'H' (0x48) before '_'
        /// (0x5F). The same rule puts lowercase names such as ItemHandle_itemEquipOff after every
        /// capitalised ItemHandle_ name.
        /// </summary>
        public class ItemHandle_GetItemToNewDepot
        {
            /// <summary>
            /// ItemHandle_ tags include the run 32174–32177 (GetNewItemDepotInfo,
            /// GetItemToNewDepot, SaveItemToNewDepot, SortItemToNewDepot). In this class, 32178
            /// directly after it belongs to NewEmail_.
            /// </summary>
            public const int Tag = 32175;
        }
        
        public class ItemHandle_GetNewItemDepotInfo
        {
            public const int Tag = 32174;
        }
        
        public class ItemHandle_NewItemForNewHandle
        {
            public const int Tag = 32320;
        }
        
        public class ItemHandle_SaveItemToNewDepot
        {
            public const int Tag = 32176;
        }
        
        public class ItemHandle_SortItemToNewDepot
        {
            public const int Tag = 32177;
        }
        
        public class ItemHandle_itemEquipOff
        {
            /// <summary>
            /// The equip pair uses 32081 (On) and 32082 (Off). In the listing, Off comes first only
            /// because "Off" sorts before "On".
            /// </summary>
            public const int Tag = 32082;
        }
        
        public class ItemHandle_itemEquipOn
        {
            public const int Tag = 32081;
        }
        
        public class ItemHandle_oneKeyOpenPic
        {
            public const int Tag = 32137;
        }
        
        /// <summary>
        /// Item_ uses three bands. The first is 1101–1110, all ten numbers taken. The second is
        /// 30251–30253. The third is scattered 320xx values: 32008–32011, 32016, 32021–32022,
        /// 32035, 32038 and 32040.
        /// </summary>
        public class Item_Compose
        {
            public const int Tag = 1110;
        }
        
        public class Item_GetItemDepotByPage
        {
            public const int Tag = 1104;
        }
        
        public class Item_GetItemPublicDepotByPage
        {
            public const int Tag = 1107;
        }
        
        public class Item_InslayGem
        {
            public const int Tag = 1105;
        }
        
        public class Item_ItemBook
        {
            public const int Tag = 1108;
        }
        
        public class Item_ItemChangePos
        {
            public const int Tag = 32016;
        }
        
        public class Item_ItemDepotInfo
        {
            public const int Tag = 30252;
        }
        
        public class Item_ItemInfo
        {
            public const int Tag = 30251;
        }
        
        public class Item_ItemLock
        {
            public const int Tag = 32035;
        }
        
        public class Item_ItemPublicDepotInfo
        {
            public const int Tag = 30253;
        }
        
        public class Item_ItemUse
        {
            public const int Tag = 1102;
        }
        
        public class Item_LuckDraw
        {
            public const int Tag = 1109;
        }
        
        public class Item_NewExchangeItem
        {
            public const int Tag = 32040;
        }
        
        public class Item_NewItemDepotGet
        {
            /// <summary>
            /// NewItemDepotGet 32008, NewItemDepotUnlock 32009, NewItemDepotSave 32010 and
            /// PublicDepotSafeFlg 32011 form one unbroken run, though the name sort separates
            /// SafeFlg from the other three.
            /// </summary>
            public const int Tag = 32008;
        }
        
        public class Item_NewItemDepotSave
        {
            public const int Tag = 32010;
        }
        
        public class Item_NewItemDepotUnlock
        {
            public const int Tag = 32009;
        }
        
        public class Item_PublicDepotSafeFlg
        {
            public const int Tag = 32011;
        }
        
        public class Item_RemoveGem
        {
            public const int Tag = 1106;
        }
        
        public class Item_UnLockDepot
        {
            public const int Tag = 1103;
        }
        
        public class Item_UnlockBag
        {
            public const int Tag = 1101;
        }
        
        public class Item_batchDelItem
        {
            /// <summary>
            /// Entries with lowercase names (batchDelItem, itemUpAndRand, oneKeyBuyItem) sort after
            /// every capitalised Item_ name under ordinal comparison, whatever their tag values.
            /// </summary>
            public const int Tag = 32021;
        }
        
        public class Item_itemUpAndRand
        {
            public const int Tag = 32038;
        }
        
        public class Item_oneKeyBuyItem
        {
            public const int Tag = 32022;
        }
        
        /// <summary>
        /// Lottery_ uses 32094–32098 and 32283–32285. 32094 directly follows
        /// NewRole_BlackListManage at 32093, so the gap below this run is closed.
        /// </summary>
        public class Lottery_LotteryBegin
        {
            public const int Tag = 32094;
        }
        
        public class Lottery_LotteryBigOrSmall
        {
            public const int Tag = 32095;
        }
        
        public class Lottery_LotteryDepotGet
        {
            public const int Tag = 32097;
        }
        
        public class Lottery_LotteryDepotInfo
        {
            public const int Tag = 32096;
        }
        
        /// <summary>
        /// The EveryRecharge trio runs Info 32283, Date 32284, Buy 32285. In this class, 32286 to
        /// 32291 have no entry.
        /// </summary>
        public class Lottery_LotteryEveryRechargeBuy
        {
            public const int Tag = 32285;
        }
        
        public class Lottery_LotteryEveryRechargeDate
        {
            public const int Tag = 32284;
        }
        
        public class Lottery_LotteryEveryRechargeInfo
        {
            public const int Tag = 32283;
        }
        
        public class Lottery_LotteryInfoGet
        {
            public const int Tag = 32098;
        }
        
        /// <summary>
        /// NewEmail_ tags are 32178–32191 except 32187, then 32196, 32201–32205 and 32208. The
        /// NewPet_ values 32206 and 32207 fall inside that stretch, so a name prefix does not
        /// reserve a numeric block.
        /// </summary>
        public class NewEmail_ChangeNewFriendRoleInfo
        {
            public const int Tag = 32188;
        }
        
        public class NewEmail_DelFriendByProtocal
        {
            public const int Tag = 32201;
        }
        
        public class NewEmail_GetNewBlackList
        {
            public const int Tag = 32203;
        }
        
        public class NewEmail_GetNewEmailFriendInfo
        {
            public const int Tag = 32179;
        }
        
        public class NewEmail_GetNewEmailFriendList
        {
            public const int Tag = 32178;
        }
        
        public class NewEmail_GetNewFrendThings
        {
            public const int Tag = 32184;
        }
        
        public class NewEmail_GetNewFrendThingsInfo
        {
            public const int Tag = 32186;
        }
        
        public class NewEmail_GetNewFrendThingsListByRid
        {
            public const int Tag = 32185;
        }
        
        public class NewEmail_GetNewFriendChatRecordUrl
        {
            public const int Tag = 32190;
        }
        
        public class NewEmail_GetNewFriendRoleInfo
        {
            public const int Tag = 32189;
        }
        
        public class NewEmail_GetNewSystemThingsList
        {
            public const int Tag = 32204;
        }
        
        public class NewEmail_GetRoleInfoListByUid
        {
            public const int Tag = 32205;
        }
        
        public class NewEmail_NewBlackListManage
        {
            public const int Tag = 32202;
        }
        
        public class NewEmail_NewFriendRedTip
        {
            /// <summary>
            /// 32208 is the highest NewEmail_ value. It comes right after the two NewPet_ tags
            /// 32206 and 32207.
            /// </summary>
            public const int Tag = 32208;
        }
        
        public class NewEmail_SendNewEmailHasRead
        {
            public const int Tag = 32182;
        }
        
        public class NewEmail_SendNewEmailMsg
        {
            public const int Tag = 32180;
        }
        
        public class NewEmail_SendNewEmailMsgIsOk
        {
            public const int Tag = 32196;
        }
        
        public class NewEmail_SendNewEmailMsgIsReaded
        {
            public const int Tag = 32191;
        }
        
        public class NewEmail_SendNewEmailMsgToClient
        {
            public const int Tag = 32181;
        }
        
        public class NewEmail_SendNewFrendRequest
        {
            public const int Tag = 32183;
        }
        
        /// <summary>
        /// NewGuild_ uses 32041–32057, seventeen numbers all taken, plus 32147–32148 and
        /// 32328–32329. For example, NewCreateGuild is 32041 and NewGuildWarp is 32057.
        /// </summary>
        public class NewGuild_GetGuildApplyRoleNum
        {
            public const int Tag = 32147;
        }
        
        public class NewGuild_GetNewManorFightInfo
        {
            /// <summary>
            /// 32329 is the largest Tag in the class. It is still far below 32767, the largest
            /// value a signed 16-bit integer can hold.
            /// </summary>
            public const int Tag = 32329;
        }
        
        public class NewGuild_NewCreateGuild
        {
            public const int Tag = 32041;
        }
        
        public class NewGuild_NewGuildApplyInGuild
        {
            public const int Tag = 32050;
        }
        
        public class NewGuild_NewGuildApplyList
        {
            public const int Tag = 32049;
        }
        
        public class NewGuild_NewGuildChangeDeclar
        {
            public const int Tag = 32046;
        }
        
        public class NewGuild_NewGuildChangeDiyIcon
        {
            public const int Tag = 32047;
        }
        
        public class NewGuild_NewGuildChangePost
        {
            public const int Tag = 32053;
        }
        
        public class NewGuild_NewGuildExitGuild
        {
            public const int Tag = 32045;
        }
        
        public class NewGuild_NewGuildGetOnlineCount
        {
            public const int Tag = 32054;
        }
        
        public class NewGuild_NewGuildInfo
        {
            public const int Tag = 32044;
        }
        
        public class NewGuild_NewGuildJoinGuild
        {
            public const int Tag = 32048;
        }
        
        public class NewGuild_NewGuildList
        {
            public const int Tag = 32042;
        }
        
        public class NewGuild_NewGuildManorGift
        {
            public const int Tag = 32056;
        }
        
        public class NewGuild_NewGuildManorInfo
        {
            public const int Tag = 32052;
        }
        
        public class NewGuild_NewGuildMemberList
        {
            public const int Tag = 32043;
        }
        
        public class NewGuild_NewGuildSetAutoRecive
        {
            public const int Tag = 32055;
        }
        
        public class NewGuild_NewGuildWarInfo
        {
            public const int Tag = 32051;
        }
        
        public class NewGuild_NewGuildWarp
        {
            public const int Tag = 32057;
        }
        
        public class NewGuild_NewManorFightReg
        {
            public const int Tag = 32328;
        }
        
        public class NewGuild_SendGuildApplyRoleNum
        {
            public const int Tag = 32148;
        }
        
        /// <summary>
        /// NewManor_ holds only 32131 and 32132. These follow NewRole_CreatMap at 32130 and leave
        /// no gap with it.
        /// </summary>
        public class NewManor_GetManorFightStatus
        {
            public const int Tag = 32131;
        }
        
        public class NewManor_SendManorFightStatus
        {
            public const int Tag = 32132;
        }
        
        /// <summary>
        /// NewPet_ values are scattered. They include 32206–32207, 32230–32232, 32234, 32236,
        /// 32246, 32250–32252, 32275–32280, and 32317–32324 except 32320, which belongs to
        /// ItemHandle_NewItemForNewHandle.
        /// </summary>
        public class NewPet_AddEggGrow
        {
            public const int Tag = 32321;
        }
        
        public class NewPet_AddEggTime
        {
            public const int Tag = 32322;
        }
        
        public class NewPet_CatchPetByBook
        {
            public const int Tag = 32246;
        }
        
        public class NewPet_ChangePetSkillPos
        {
            public const int Tag = 32234;
        }
        
        public class NewPet_DelPetNewZf
        {
            public const int Tag = 32207;
        }
        
        public class NewPet_GetNewPetDepotInfo
        {
            public const int Tag = 32230;
        }
        
        public class NewPet_GetPartnerInfo
        {
            public const int Tag = 32319;
        }
        
        public class NewPet_GetPetFromNewDepot
        {
            public const int Tag = 32231;
        }
        
        public class NewPet_GetPetFromRecycle
        {
            public const int Tag = 32318;
        }
        
        public class NewPet_GetPetRecycleInfo
        {
            public const int Tag = 32317;
        }
        
        public class NewPet_HandleRandArua
        {
            public const int Tag = 32324;
        }
        
        public class NewPet_MMWatchSceneFly
        {
            /// <summary>
            /// MMWatchSceneFly 32275 and MMWatchSceneFlyOver 32276 are consecutive. OneKeyMMWatch
            /// sits apart at 32280, after the petRandAttr run.
            /// </summary>
            public const int Tag = 32275;
        }
        
        public class NewPet_MMWatchSceneFlyOver
        {
            public const int Tag = 32276;
        }
        
        public class NewPet_NewPetChangeStatus
        {
            public const int Tag = 32250;
        }
        
        public class NewPet_NewPetLock
        {
            public const int Tag = 32252;
        }
        
        public class NewPet_NewPetOneKeyLevelUp
        {
            public const int Tag = 32251;
        }
        
        public class NewPet_OneKeyMMWatch
        {
            public const int Tag = 32280;
        }
        
        public class NewPet_SavePetToNewDepot
        {
            public const int Tag = 32232;
        }
        
        public class NewPet_SendRandAruaRequest
        {
            public const int Tag = 32323;
        }
        
        public class NewPet_UnlockPetSkillPos
        {
            public const int Tag = 32236;
        }
        
        public class NewPet_UsePetNewZf
        {
            public const int Tag = 32206;
        }
        
        public class NewPet_petRandAttrCale
        {
            /// <summary>
            /// The petRandAttr entries use GetRecord 32277, Cale 32278 and Set 32279. They appear
            /// last among NewPet_ because their names start with a lowercase letter.
            /// </summary>
            public const int Tag = 32278;
        }
        
        public class NewPet_petRandAttrGetRecord
        {
            public const int Tag = 32277;
        }
        
        public class NewPet_petRandAttrSet
        {
            public const int Tag = 32279;
        }
        
        /// <summary>
        /// NewRandomPkRec_ takes 32300–32307, all eight numbers. The listing order by name does not
        /// follow the numbers; JoinorLeaveRandomPk 32301 appears after GetRandomPkVideos 32306.
        /// </summary>
        public class NewRandomPkRec_GetRandomPkInfo
        {
            public const int Tag = 32300;
        }
        
        public class NewRandomPkRec_GetRandomPkNewspaperDateList
        {
            public const int Tag = 32304;
        }
        
        public class NewRandomPkRec_GetRandomPkRoleStatus
        {
            public const int Tag = 32305;
        }
        
        public class NewRandomPkRec_GetRandomPkVideos
        {
            public const int Tag = 32306;
        }
        
        public class NewRandomPkRec_JoinorLeaveRandomPk
        {
            public const int Tag = 32301;
        }
        
        public class NewRandomPkRec_RandomPkPaper
        {
            public const int Tag = 32303;
        }
        
        public class NewRandomPkRec_RandomPkSendStatus
        {
            public const int Tag = 32302;
        }
        
        public class NewRandomPkRec_SendRandomPkLeftTurnTime
        {
            public const int Tag = 32307;
        }
        
        /// <summary>
        /// NewRank_ uses two pairs and one triple: 32120–32121 and 32166–32168. 32120 therefore
        /// falls just below NewRole_CreatMap's 32130.
        /// </summary>
        public class NewRank_GetGuildHoldManorRankInfo
        {
            public const int Tag = 32166;
        }
        
        public class NewRank_GetNewRankInfo
        {
            public const int Tag = 32120;
        }
        
        public class NewRank_GetRandPkMvpRankDateInfo
        {
            public const int Tag = 32168;
        }
        
        public class NewRank_GetRandPkMvpRankInfo
        {
            public const int Tag = 32167;
        }
        
        public class NewRank_NewRankUploadPet
        {
            public const int Tag = 32121;
        }
        
        /// <summary>
        /// NewRoleWTask_ covers 32261–32274, fourteen consecutive numbers with none missing. The
        /// run starts at GetTaskInfo 32261 and ends at GetMyHelpWtaskDoRecord 32274.
        /// </summary>
        public class NewRoleWTask_FinishMarketWtask
        {
            public const int Tag = 32268;
        }
        
        public class NewRoleWTask_GetGiveUpMarketWtask
        {
            public const int Tag = 32270;
        }
        
        public class NewRoleWTask_GetMarketWtaskMaxMin
        {
            public const int Tag = 32271;
        }
        
        public class NewRoleWTask_GetMyDoWtask
        {
            public const int Tag = 32266;
        }
        
        public class NewRoleWTask_GetMyHelpWtask
        {
            public const int Tag = 32267;
        }
        
        public class NewRoleWTask_GetMyHelpWtaskDoRecord
        {
            public const int Tag = 32274;
        }
        
        public class NewRoleWTask_GetMyHelpWtaskUpRecord
        {
            public const int Tag = 32273;
        }
        
        public class NewRoleWTask_GetTaskInfo
        {
            public const int Tag = 32261;
        }
        
        public class NewRoleWTask_GetWtaskMarket
        {
            public const int Tag = 32265;
        }
        
        public class NewRoleWTask_GetWtaskMarketInfo
        {
            public const int Tag = 32263;
        }
        
        public class NewRoleWTask_GiveUpMarketWtask
        {
            public const int Tag = 32269;
        }
        
        public class NewRoleWTask_RestoreMarketWtask
        {
            public const int Tag = 32272;
        }
        
        public class NewRoleWTask_UploadWTask
        {
            public const int Tag = 32262;
        }
        
        public class NewRoleWTask_UploadWtaskMarket
        {
            public const int Tag = 32264;
        }
        
        /// <summary>
        /// 32093 is one below Lottery_LotteryBegin's 32094. NewRole_ has no run of its own: its
        /// other tags are 32260 and 32130.
        /// </summary>
        public class NewRole_BlackListManage
        {
            public const int Tag = 32093;
        }
        
        public class NewRole_ChangeTalkColor
        {
            public const int Tag = 32260;
        }
        
        /// <summary>
        /// The last entry by name holds 32130, not the highest value, which is 32329 on
        /// NewGuild_GetNewManorFightInfo. To find a free number, scan the values themselves rather
        /// than the end of the list.
        /// </summary>
        public class NewRole_CreatMap
        {
            public const int Tag = 32130;
        }
    }
