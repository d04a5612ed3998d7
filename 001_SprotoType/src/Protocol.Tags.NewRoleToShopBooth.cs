/*
 * Maps message names to fixed integer tags for a Sproto protocol. Each nested class under Protocol
 * is an empty marker type whose only member is a public const int Tag, so code names a message by
 * type (for example Protocol.Role_RoleCreate.Tag, which is 1) instead of by a bare number. The
 * classes hold no fields and their constructors do nothing, so one instance differs from another
 * only by its type. Names follow a Group_Action pattern and are listed in ordinal name order, not
 * tag order, so numerically adjacent tags can sit hundreds of lines apart. Because Tag is const,
 * each value is a compile-time constant that can be used in switch case labels and is copied into
 * referencing assemblies when they compile, so changing a number means rebuilding every caller.
 */
using System;

using pbyte = System.Byte;
using psbyte = System.SByte;

public partial class Protocol : Sproto.ProtocolBase
{
    /// <summary>
    /// The NewRole_ group runs from 32085 to 32330 but is not one block. This first entry is 32308,
    /// the next is 32092, and other groups take numbers in between: 32088 and 32089 are Other_
    /// tags, and 32310 and 32311 are split between ReCharge_ and NewRole_. When adding a tag, check
    /// every value in this listing, not just the neighbouring lines.
    /// </summary>
    public class NewRole_GetFarTeam   {
        public const int Tag = 32308;
        public NewRole_GetFarTeam (){}
    }
    public class NewRole_GetRoleItem   {
        public const int Tag = 32092;
        public NewRole_GetRoleItem (){}
    }
    /// <summary>
    /// 32325 is among the highest tags in this listing. Only ReCharge_GetRechargeCritList at 32327
    /// and NewRole_NewSwitchWing at 32330 are higher.
    /// </summary>
    public class NewRole_GetRoleMagicInfo   {
        public const int Tag = 32325;
        public NewRole_GetRoleMagicInfo (){}
    }
    public class NewRole_GetRolePet   {
        public const int Tag = 32091;
        public NewRole_GetRolePet (){}
    }
    public class NewRole_HealBySkill   {
        public const int Tag = 32299;
        public NewRole_HealBySkill (){}
    }
    public class NewRole_JoinFarTeam   {
        public const int Tag = 32309;
        public NewRole_JoinFarTeam (){}
    }
    public class NewRole_MakeCheck   {
        public const int Tag = 32157;
        public NewRole_MakeCheck (){}
    }
    public class NewRole_MonthJiCardExtraGift   {
        public const int Tag = 32136;
        public NewRole_MonthJiCardExtraGift (){}
    }
    /// <summary>
    /// NewRole_NewSwitchArua, NewRole_NewSwitchTile and NewRole_NewSwitchTrail use consecutive tags
    /// 32085, 32086 and 32087. NewRole_NewSwitchWing uses 32330. Role_SwitchArua (25),
    /// Role_SwitchTile (26) and Role_SwitchTrail (218) are separate classes with separate numbers,
    /// so using a Role_ class in place of its NewRole_NewSwitch counterpart changes the tag.
    /// </summary>
    public class NewRole_NewSwitchArua   {
        public const int Tag = 32085;
        public NewRole_NewSwitchArua (){}
    }
    public class NewRole_NewSwitchTile   {
        public const int Tag = 32086;
        public NewRole_NewSwitchTile (){}
    }
    public class NewRole_NewSwitchTrail   {
        public const int Tag = 32087;
        public NewRole_NewSwitchTrail (){}
    }
    public class NewRole_NewSwitchWing   {
        public const int Tag = 32330;
        public NewRole_NewSwitchWing (){}
    }
    /// <summary>
    /// NewRole_RealHideMode (32311) and Role_HideMode (30013) share a name ending but not a tag. A
    /// lookup must use the exact class, not a match on the suffix.
    /// </summary>
    public class NewRole_RealHideMode   {
        public const int Tag = 32311;
        public NewRole_RealHideMode (){}
    }
    /// <summary>
    /// NewRole_RechargeCard 32133, NewRole_RoleActiveRefresh 32135, NewRole_MonthJiCardExtraGift
    /// 32136 and NewRole_UnlockCreateRoleNum 32138 lead straight into an Other_ run. Every tag from
    /// 32139 to 32145 belongs to an Other_ class, starting with Other_GetRechargeUrl at 32139 and
    /// ending with Other_WarpToExChangeMMItem at 32145.
    /// </summary>
    public class NewRole_RechargeCard   {
        public const int Tag = 32133;
        public NewRole_RechargeCard (){}
    }
    public class NewRole_RoleActiveRefresh   {
        public const int Tag = 32135;
        public NewRole_RoleActiveRefresh (){}
    }
    public class NewRole_RoleAfk   {
        public const int Tag = 32316;
        public NewRole_RoleAfk (){}
    }
    public class NewRole_UnlockCreateRoleNum   {
        public const int Tag = 32138;
        public NewRole_UnlockCreateRoleNum (){}
    }
    /// <summary>
    /// Npc_NpcInteract is the only Npc_ entry here. Along with PM_Cmd (201), it is one of the few
    /// three-digit tags outside the Role_ and Pet_ groups.
    /// </summary>
    public class Npc_NpcInteract   {
        public const int Tag = 301;
        public Npc_NpcInteract (){}
    }
    /// <summary>
    /// Other_Bank (30016) and Other_Wheather (30015) are the only Other_ tags below 32000.
    /// Numerically they follow Role_SwitchRoleInfo at 30014, not the rest of their own group, which
    /// starts at 32001.
    /// </summary>
    public class Other_Bank   {
        public const int Tag = 30016;
        public Other_Bank (){}
    }
    public class Other_BuyRechargeItem   {
        public const int Tag = 32140;
        public Other_BuyRechargeItem (){}
    }
    /// <summary>
    /// The MMItem tags are consecutive: Other_ExChangeMMItem 32143, Other_eatMMItem 32144 and
    /// Other_WarpToExChangeMMItem 32145. Ordinal sorting still puts them in three separate places,
    /// because a lowercase initial sorts after every uppercase one.
    /// </summary>
    public class Other_ExChangeMMItem   {
        public const int Tag = 32143;
        public Other_ExChangeMMItem (){}
    }
    public class Other_FastTransPet   {
        public const int Tag = 32083;
        public Other_FastTransPet (){}
    }
    /// <summary>
    /// The manor-fight tags are 32146 and 32149 through 32156: GetManorFightVideos 32146,
    /// GuildInfoList 32149, BattleList 32150, NewspaperDateList 32151, Newspaper 32152,
    /// Other_GendManorFightIsOpen 32153, Other_SendManorFightNewspaper 32154,
    /// Other_SendManorFightIsOpen 32155 and NewspaperManorList 32156. The Gend and Send IsOpen
    /// classes differ in both name and tag, 32153 against 32155, so code keyed on one does not see
    /// the other.
    /// </summary>
    public class Other_GendManorFightIsOpen   {
        public const int Tag = 32153;
        public Other_GendManorFightIsOpen (){}
    }
    public class Other_GetActivityRank   {
        public const int Tag = 32088;
        public Other_GetActivityRank (){}
    }
    public class Other_GetManorFightBattleList   {
        public const int Tag = 32150;
        public Other_GetManorFightBattleList (){}
    }
    public class Other_GetManorFightGuildInfoList   {
        public const int Tag = 32149;
        public Other_GetManorFightGuildInfoList (){}
    }
    public class Other_GetManorFightNewspaper   {
        public const int Tag = 32152;
        public Other_GetManorFightNewspaper (){}
    }
    public class Other_GetManorFightNewspaperDateList   {
        public const int Tag = 32151;
        public Other_GetManorFightNewspaperDateList (){}
    }
    public class Other_GetManorFightNewspaperManorList   {
        public const int Tag = 32156;
        public Other_GetManorFightNewspaperManorList (){}
    }
    public class Other_GetManorFightVideos   {
        public const int Tag = 32146;
        public Other_GetManorFightVideos (){}
    }
    /// <summary>
    /// The NewShop tags start at 32001: Other_MyPetShopGoods 32001, Other_MyItemShopGoods 32002,
    /// GetNewShopBoothGoodType 32003, GetNewShopBoothGoodInfo 32004, GetNewShopGoodByIndex 32005,
    /// NewShopBuyGood 32006 and NewShopGetRecord 32007. The remaining NewShop entries (record date,
    /// item and pet price records, red tips) use 32169 to 32173. All of these are unrelated to the
    /// ShopBooth_ tags at 1051 to 1065 further down.
    /// </summary>
    public class Other_GetNewShopBoothGoodInfo   {
        public const int Tag = 32004;
        public Other_GetNewShopBoothGoodInfo (){}
    }
    public class Other_GetNewShopBoothGoodType   {
        public const int Tag = 32003;
        public Other_GetNewShopBoothGoodType (){}
    }
    public class Other_GetNewShopGoodByIndex   {
        public const int Tag = 32005;
        public Other_GetNewShopGoodByIndex (){}
    }
    public class Other_GetPetSkillFromItem   {
        public const int Tag = 32084;
        public Other_GetPetSkillFromItem (){}
    }
    public class Other_GetRechargeUrl   {
        public const int Tag = 32139;
        public Other_GetRechargeUrl (){}
    }
    /// <summary>
    /// The role-message tags are Other_GetRoleMessage 32033, Other_HandleRoleMessage 32036,
    /// Other_SendRoleMessageToClient 32037 and Other_GetRoleMessageTip 32039. The tip message
    /// therefore has the highest number of the four, even though it is listed second.
    /// </summary>
    public class Other_GetRoleMessage   {
        public const int Tag = 32033;
        public Other_GetRoleMessage (){}
    }
    public class Other_GetRoleMessageTip   {
        public const int Tag = 32039;
        public Other_GetRoleMessageTip (){}
    }
    public class Other_GetVideos   {
        public const int Tag = 32142;
        public Other_GetVideos (){}
    }
    /// <summary>
    /// Other_GmCommand (32032) and PM_Cmd (201) are distinct classes with unrelated tags. Referring
    /// to one never yields the other's number.
    /// </summary>
    public class Other_GmCommand   {
        public const int Tag = 32032;
        public Other_GmCommand (){}
    }
    public class Other_HandleRoleMessage   {
        public const int Tag = 32036;
        public Other_HandleRoleMessage (){}
    }
    /// <summary>
    /// The item and pet processing tags sit close together from 32071 to 32080: NewItemMake 32071,
    /// SetPetUpListInfo 32073, ItemBreak 32074, ItemMerge 32075, KillPet 32076, KillItem 32077,
    /// ItemEffects 32078, PetEffects 32079 and SelectItemUpEquip 32080. Other_FastTransPet 32083
    /// and Other_GetPetSkillFromItem 32084 follow shortly after. Name sorting scatters all of them
    /// across this group.
    /// </summary>
    public class Other_ItemBreak   {
        public const int Tag = 32074;
        public Other_ItemBreak (){}
    }
    public class Other_ItemEffects   {
        public const int Tag = 32078;
        public Other_ItemEffects (){}
    }
    public class Other_ItemMerge   {
        public const int Tag = 32075;
        public Other_ItemMerge (){}
    }
    public class Other_KillItem   {
        public const int Tag = 32077;
        public Other_KillItem (){}
    }
    public class Other_KillPet   {
        public const int Tag = 32076;
        public Other_KillPet (){}
    }
    public class Other_MyItemShopGoods   {
        public const int Tag = 32002;
        public Other_MyItemShopGoods (){}
    }
    public class Other_MyPetShopGoods   {
        public const int Tag = 32001;
        public Other_MyPetShopGoods (){}
    }
    public class Other_NewItemMake   {
        public const int Tag = 32071;
        public Other_NewItemMake (){}
    }
    public class Other_NewShopBuyGood   {
        public const int Tag = 32006;
        public Other_NewShopBuyGood (){}
    }
    public class Other_NewShopGetItemPriceRecord   {
        public const int Tag = 32170;
        public Other_NewShopGetItemPriceRecord (){}
    }
    public class Other_NewShopGetPetPriceRecord   {
        public const int Tag = 32171;
        public Other_NewShopGetPetPriceRecord (){}
    }
    public class Other_NewShopGetRecord   {
        public const int Tag = 32007;
        public Other_NewShopGetRecord (){}
    }
    public class Other_NewShopGetRecordDate   {
        public const int Tag = 32169;
        public Other_NewShopGetRecordDate (){}
    }
    public class Other_NewShopGetRedTip   {
        public const int Tag = 32172;
        public Other_NewShopGetRedTip (){}
    }
    public class Other_NewShopSendRedTip   {
        public const int Tag = 32173;
        public Other_NewShopSendRedTip (){}
    }
    /// <summary>
    /// Tags 32026 to 32032 alternate between groups: Other_simRecharge 32026,
    /// Other_getFamilyBattleInfo 32027, Pet_NewPetDepotUnlock 32028, Pet_NewPetAllegiance 32029,
    /// this class at 32030, Pet_NewPetStudySkill 32031 and Other_GmCommand 32032. A number free in
    /// one group's view may already be taken by another.
    /// </summary>
    public class Other_NewUploadPetDepotToAh   {
        public const int Tag = 32030;
        public Other_NewUploadPetDepotToAh (){}
    }
    public class Other_PetEffects   {
        public const int Tag = 32079;
        public Other_PetEffects (){}
    }
    public class Other_RechargeCashUrl   {
        public const int Tag = 32141;
        public Other_RechargeCashUrl (){}
    }
    public class Other_SelectItemUpEquip   {
        public const int Tag = 32080;
        public Other_SelectItemUpEquip (){}
    }
    public class Other_SendManorFightIsOpen   {
        public const int Tag = 32155;
        public Other_SendManorFightIsOpen (){}
    }
    public class Other_SendManorFightNewspaper   {
        public const int Tag = 32154;
        public Other_SendManorFightNewspaper (){}
    }
    public class Other_SendRoleMessageToClient   {
        public const int Tag = 32037;
        public Other_SendRoleMessageToClient (){}
    }
    public class Other_SetPetUpListInfo   {
        public const int Tag = 32073;
        public Other_SetPetUpListInfo (){}
    }
    /// <summary>
    /// Other_SystemTip 32089 and Other_SystemSpecilTip 32090 are consecutive, with
    /// Other_GetActivityRank at 32088 just below. Rank_GetActivityRank is 1203, a different tag
    /// despite the same suffix.
    /// </summary>
    public class Other_SystemSpecilTip   {
        public const int Tag = 32090;
        public Other_SystemSpecilTip (){}
    }
    public class Other_SystemTip   {
        public const int Tag = 32089;
        public Other_SystemTip (){}
    }
    public class Other_WarpToExChangeMMItem   {
        public const int Tag = 32145;
        public Other_WarpToExChangeMMItem (){}
    }
    public class Other_Wheather   {
        public const int Tag = 30015;
        public Other_Wheather (){}
    }
    /// <summary>
    /// Names with a lowercase initial come last in the Other_ group under ordinal sorting:
    /// Other_eatMMItem 32144, Other_getFamilyBattleInfo 32027 and Other_simRecharge 32026. Find
    /// them by exact name rather than by expected alphabetical position.
    /// </summary>
    public class Other_eatMMItem   {
        public const int Tag = 32144;
        public Other_eatMMItem (){}
    }
    public class Other_getFamilyBattleInfo   {
        public const int Tag = 32027;
        public Other_getFamilyBattleInfo (){}
    }
    public class Other_simRecharge   {
        public const int Tag = 32026;
        public Other_simRecharge (){}
    }
    public class PM_Cmd   {
        public const int Tag = 201;
        public PM_Cmd (){}
    }
    /// <summary>
    /// Partner_ uses two widely separated tags: Partner_ChangePartnerStatus at 1301 and
    /// Partner_PartnerInfo at 30901.
    /// </summary>
    public class Partner_ChangePartnerStatus   {
        public const int Tag = 1301;
        public Partner_ChangePartnerStatus (){}
    }
    public class Partner_PartnerInfo   {
        public const int Tag = 30901;
        public Partner_PartnerInfo (){}
    }
    /// <summary>
    /// The PetCollect_ tags form one unbroken run of thirteen values from 32209 to 32221, and each
    /// number in that range is used exactly once in this group. In tag order the run goes
    /// GetPetCollectList 32209, UploadPetCollect 32210, GetPetCollectReward 32211,
    /// GetPetCollectRewardList 32212, then the upload, photo, delete and clean entries, ending with
    /// AddPhotoName at 32221. This entry is that last number.
    /// </summary>
    public class PetCollect_AddPhotoName   {
        public const int Tag = 32221;
        public PetCollect_AddPhotoName (){}
    }
    public class PetCollect_ChangePetPhotoPos   {
        public const int Tag = 32218;
        public PetCollect_ChangePetPhotoPos (){}
    }
    public class PetCollect_CleanPetCollectInfo   {
        public const int Tag = 32220;
        public PetCollect_CleanPetCollectInfo (){}
    }
    public class PetCollect_DeletePetPhoto   {
        public const int Tag = 32219;
        public PetCollect_DeletePetPhoto (){}
    }
    public class PetCollect_GetPetCollectList   {
        public const int Tag = 32209;
        public PetCollect_GetPetCollectList (){}
    }
    public class PetCollect_GetPetCollectReward   {
        public const int Tag = 32211;
        public PetCollect_GetPetCollectReward (){}
    }
    public class PetCollect_GetPetCollectRewardList   {
        public const int Tag = 32212;
        public PetCollect_GetPetCollectRewardList (){}
    }
    public class PetCollect_GetPetPhotoList   {
        public const int Tag = 32217;
        public PetCollect_GetPetPhotoList (){}
    }
    public class PetCollect_UploadPetCollect   {
        public const int Tag = 32210;
        public PetCollect_UploadPetCollect (){}
    }
    public class PetCollect_UploadPetCollectFromDepot   {
        public const int Tag = 32213;
        public PetCollect_UploadPetCollectFromDepot (){}
    }
    public class PetCollect_UploadPetPhotoFromBag   {
        public const int Tag = 32214;
        public PetCollect_UploadPetPhotoFromBag (){}
    }
    public class PetCollect_UploadPetPhotoFromCollect   {
        public const int Tag = 32216;
        public PetCollect_UploadPetPhotoFromCollect (){}
    }
    public class PetCollect_UploadPetPhotoFromDepot   {
        public const int Tag = 32215;
        public PetCollect_UploadPetPhotoFromDepot (){}
    }
    /// <summary>
    /// PetSkin_ uses 20001 and 20006. The 20000 range is shared with Role_GetRoleAttributePlan
    /// (20008) and Role_RoleAttributePlanSave (20009).
    /// </summary>
    public class PetSkin_GetUsePetSkinInfo   {
        public const int Tag = 20001;
        public PetSkin_GetUsePetSkinInfo (){}
    }
    public class PetSkin_RemovePetSkin   {
        public const int Tag = 20006;
        public PetSkin_RemovePetSkin (){}
    }
    /// <summary>
    /// Pet_ tags fall into three bands. The first is 701 to 717 for names such as this one. The
    /// second is 30351 to 30353 for Pet_PetInfo, Pet_PetDepotInfo and Pet_PetPublicDepotInfo. The
    /// third is 32012 to 32031 for names such as Pet_NewPetDepotGet 32014 and Pet_NewPetDepotSave
    /// 32015.
    /// </summary>
    public class Pet_CaptureTrans   {
        public const int Tag = 704;
        public Pet_CaptureTrans (){}
    }
    /// <summary>
    /// Pet_ChangePetName (710) and Pet_NewChangePetName (32012) are separate messages. The latter
    /// sits numerically beside Role_NewChangeRoleName at 32013.
    /// </summary>
    public class Pet_ChangePetName   {
        public const int Tag = 710;
        public Pet_ChangePetName (){}
    }
    public class Pet_DelTranInfo   {
        public const int Tag = 715;
        public Pet_DelTranInfo (){}
    }
    public class Pet_DropPet   {
        public const int Tag = 702;
        public Pet_DropPet (){}
    }
    public class Pet_ForgetPetSkill   {
        public const int Tag = 709;
        public Pet_ForgetPetSkill (){}
    }
    public class Pet_GetFromPetDepot   {
        public const int Tag = 708;
        public Pet_GetFromPetDepot (){}
    }
    public class Pet_GetPetDepotByPage   {
        public const int Tag = 706;
        public Pet_GetPetDepotByPage (){}
    }
    public class Pet_GetPetPublicDepotByPage   {
        public const int Tag = 713;
        public Pet_GetPetPublicDepotByPage (){}
    }
    public class Pet_HandlePet   {
        public const int Tag = 717;
        public Pet_HandlePet (){}
    }
    public class Pet_NewChangePetName   {
        public const int Tag = 32012;
        public Pet_NewChangePetName (){}
    }
    public class Pet_NewPetAllegiance   {
        public const int Tag = 32029;
        public Pet_NewPetAllegiance (){}
    }
    public class Pet_NewPetDepotGet   {
        public const int Tag = 32014;
        public Pet_NewPetDepotGet (){}
    }
    public class Pet_NewPetDepotSave   {
        public const int Tag = 32015;
        public Pet_NewPetDepotSave (){}
    }
    public class Pet_NewPetDepotUnlock   {
        public const int Tag = 32028;
        public Pet_NewPetDepotUnlock (){}
    }
    public class Pet_NewPetStudySkill   {
        public const int Tag = 32031;
        public Pet_NewPetStudySkill (){}
    }
    public class Pet_PetChangeStatus   {
        public const int Tag = 701;
        public Pet_PetChangeStatus (){}
    }
    public class Pet_PetDepotInfo   {
        public const int Tag = 30352;
        public Pet_PetDepotInfo (){}
    }
    public class Pet_PetFusion   {
        public const int Tag = 712;
        public Pet_PetFusion (){}
    }
    public class Pet_PetInfo   {
        public const int Tag = 30351;
        public Pet_PetInfo (){}
    }
    public class Pet_PetPublicDepotInfo   {
        public const int Tag = 30353;
        public Pet_PetPublicDepotInfo (){}
    }
    /// <summary>
    /// Pet_PetReHeating 711 and Pet_newPetReHeating 32025, like Pet_UpPetStar 714 and Pet_petUpStar
    /// 32023, differ in case and wording. C# treats each pair as unrelated identifiers, and ordinal
    /// sorting places the lowercase-initial ones at the end of the Pet_ group.
    /// </summary>
    public class Pet_PetReHeating   {
        public const int Tag = 711;
        public Pet_PetReHeating (){}
    }
    public class Pet_SaveInfo   {
        public const int Tag = 716;
        public Pet_SaveInfo (){}
    }
    public class Pet_SaveToPetDepot   {
        public const int Tag = 707;
        public Pet_SaveToPetDepot (){}
    }
    public class Pet_UnLockDepot   {
        public const int Tag = 705;
        public Pet_UnLockDepot (){}
    }
    public class Pet_UpPetStar   {
        public const int Tag = 714;
        public Pet_UpPetStar (){}
    }
    public class Pet_newPetReHeating   {
        public const int Tag = 32025;
        public Pet_newPetReHeating (){}
    }
    public class Pet_petUpStar   {
        public const int Tag = 32023;
        public Pet_petUpStar (){}
    }
    /// <summary>
    /// RandomPkRec_ uses eight consecutive tags from 32158 to 32165. The number just below, 32157,
    /// is NewRole_MakeCheck, and 32156 is an Other_ manor-fight tag.
    /// </summary>
    public class RandomPkRec_GetRandomPkInfo   {
        public const int Tag = 32158;
        public RandomPkRec_GetRandomPkInfo (){}
    }
    public class RandomPkRec_GetRandomPkNewspaperDateList   {
        public const int Tag = 32162;
        public RandomPkRec_GetRandomPkNewspaperDateList (){}
    }
    public class RandomPkRec_GetRandomPkRoleStatus   {
        public const int Tag = 32163;
        public RandomPkRec_GetRandomPkRoleStatus (){}
    }
    public class RandomPkRec_GetRandomPkVideos   {
        public const int Tag = 32164;
        public RandomPkRec_GetRandomPkVideos (){}
    }
    public class RandomPkRec_JoinorLeaveRandomPk   {
        public const int Tag = 32159;
        public RandomPkRec_JoinorLeaveRandomPk (){}
    }
    public class RandomPkRec_RandomPkPaper   {
        public const int Tag = 32161;
        public RandomPkRec_RandomPkPaper (){}
    }
    public class RandomPkRec_RandomPkSendStatus   {
        public const int Tag = 32160;
        public RandomPkRec_RandomPkSendStatus (){}
    }
    public class RandomPkRec_SendRandomPkLeftTurnTime   {
        public const int Tag = 32165;
        public RandomPkRec_SendRandomPkLeftTurnTime (){}
    }
    /// <summary>
    /// The Rank_ tags are consecutive from 1201 to 1205. In tag order they are GetRank 1201,
    /// GetRankDetailInfo 1202, GetActivityRank 1203, SendActivityRank 1204 and SendRank 1205.
    /// </summary>
    public class Rank_GetActivityRank   {
        public const int Tag = 1203;
        public Rank_GetActivityRank (){}
    }
    public class Rank_GetRank   {
        public const int Tag = 1201;
        public Rank_GetRank (){}
    }
    public class Rank_GetRankDetailInfo   {
        public const int Tag = 1202;
        public Rank_GetRankDetailInfo (){}
    }
    public class Rank_SendActivityRank   {
        public const int Tag = 1204;
        public Rank_SendActivityRank (){}
    }
    public class Rank_SendRank   {
        public const int Tag = 1205;
        public Rank_SendRank (){}
    }
    /// <summary>
    /// ReCharge_ has a block from 1401 to 1407, with each of its seven numbers used, plus scattered
    /// tags at 32237, 32238, 32286, 32310, 32312 and 32327. The high ones interleave with other
    /// groups: SetXollaPay 32286 sits just before RoleTaskWTask at 32287, and SetPayPalPay 32310
    /// and SetPayerMax 32312 surround NewRole_RealHideMode at 32311.
    /// </summary>
    public class ReCharge_GetAddChargeReward   {
        public const int Tag = 1405;
        public ReCharge_GetAddChargeReward (){}
    }
    public class ReCharge_GetFirstReChargeReward   {
        public const int Tag = 1401;
        public ReCharge_GetFirstReChargeReward (){}
    }
    public class ReCharge_GetGrowReward   {
        public const int Tag = 1404;
        public ReCharge_GetGrowReward (){}
    }
    public class ReCharge_GetJiCardReward   {
        public const int Tag = 1407;
        public ReCharge_GetJiCardReward (){}
    }
    public class ReCharge_GetMonthCardReward   {
        public const int Tag = 1402;
        public ReCharge_GetMonthCardReward (){}
    }
    public class ReCharge_GetRechargeCritList   {
        public const int Tag = 32327;
        public ReCharge_GetRechargeCritList (){}
    }
    public class ReCharge_GetWeekCardReward   {
        public const int Tag = 1403;
        public ReCharge_GetWeekCardReward (){}
    }
    public class ReCharge_GetYearCardReward   {
        public const int Tag = 1406;
        public ReCharge_GetYearCardReward (){}
    }
    public class ReCharge_SetPayPalPay   {
        public const int Tag = 32310;
        public ReCharge_SetPayPalPay (){}
    }
    public class ReCharge_SetPayerMax   {
        public const int Tag = 32312;
        public ReCharge_SetPayerMax (){}
    }
    public class ReCharge_SetXollaPay   {
        public const int Tag = 32286;
        public ReCharge_SetXollaPay (){}
    }
    public class ReCharge_rechargeAction   {
        public const int Tag = 32237;
        public ReCharge_rechargeAction (){}
    }
    public class ReCharge_rechargeEveryGetReward   {
        public const int Tag = 32238;
        public ReCharge_rechargeEveryGetReward (){}
    }
    /// <summary>
    /// RechargeRankProtocl_ is spelled as it stands, and its three tags run 32313 to 32315. They
    /// are followed by NewRole_RoleAfk at 32316.
    /// </summary>
    public class RechargeRankProtocl_GetRankDateList   {
        public const int Tag = 32313;
        public RechargeRankProtocl_GetRankDateList (){}
    }
    public class RechargeRankProtocl_GetRechargeRankInfo   {
        public const int Tag = 32314;
        public RechargeRankProtocl_GetRechargeRankInfo (){}
    }
    public class RechargeRankProtocl_MobaiRechargeNpc   {
        public const int Tag = 32315;
        public RechargeRankProtocl_MobaiRechargeNpc (){}
    }
    /// <summary>
    /// RoleTaskWTask_ uses the five tags 32287 to 32291. In tag order they are
    /// UploadWTRoleTaskToMarket 32287, downloadWTRoleTaskToMarket 32288, finishWTRoleTaskToMarket
    /// 32289, GetTaskFromMarket 32290 and GetTaskUploadInfo 32291. Ordinal sorting lists the two
    /// Get names first and the lowercase ones last.
    /// </summary>
    public class RoleTaskWTask_GetTaskFromMarket   {
        public const int Tag = 32290;
        public RoleTaskWTask_GetTaskFromMarket (){}
    }
    public class RoleTaskWTask_GetTaskUploadInfo   {
        public const int Tag = 32291;
        public RoleTaskWTask_GetTaskUploadInfo (){}
    }
    public class RoleTaskWTask_UploadWTRoleTaskToMarket   {
        public const int Tag = 32287;
        public RoleTaskWTask_UploadWTRoleTaskToMarket (){}
    }
    public class RoleTaskWTask_downloadWTRoleTaskToMarket   {
        public const int Tag = 32288;
        public RoleTaskWTask_downloadWTRoleTaskToMarket (){}
    }
    public class RoleTaskWTask_finishWTRoleTaskToMarket   {
        public const int Tag = 32289;
        public RoleTaskWTask_finishWTRoleTaskToMarket (){}
    }
    /// <summary>
    /// RoleTrade_ spans 32099 to 32115. In tag order the entries start with TradeRequest 32099,
    /// TradeRequestGet 32100, TradeResponse 32101 and TradeUploadThing 32103, and end with
    /// TradeStopSend 32113, GetTradeSaveList 32114 and this entry at 32115.
    /// </summary>
    public class RoleTrade_GetTradeSaveItemPet   {
        public const int Tag = 32115;
        public RoleTrade_GetTradeSaveItemPet (){}
    }
    public class RoleTrade_GetTradeSaveList   {
        public const int Tag = 32114;
        public RoleTrade_GetTradeSaveList (){}
    }
    public class RoleTrade_TradeBegin   {
        public const int Tag = 32110;
        public RoleTrade_TradeBegin (){}
    }
    public class RoleTrade_TradeChangeThing   {
        public const int Tag = 32105;
        public RoleTrade_TradeChangeThing (){}
    }
    public class RoleTrade_TradeGetItemInfo   {
        public const int Tag = 32106;
        public RoleTrade_TradeGetItemInfo (){}
    }
    public class RoleTrade_TradeGetPetInfo   {
        public const int Tag = 32107;
        public RoleTrade_TradeGetPetInfo (){}
    }
    public class RoleTrade_TradeHandleing   {
        public const int Tag = 32111;
        public RoleTrade_TradeHandleing (){}
    }
    public class RoleTrade_TradeRequest   {
        public const int Tag = 32099;
        public RoleTrade_TradeRequest (){}
    }
    public class RoleTrade_TradeRequestGet   {
        public const int Tag = 32100;
        public RoleTrade_TradeRequestGet (){}
    }
    public class RoleTrade_TradeResponse   {
        public const int Tag = 32101;
        public RoleTrade_TradeResponse (){}
    }
    public class RoleTrade_TradeStop   {
        public const int Tag = 32112;
        public RoleTrade_TradeStop (){}
    }
    public class RoleTrade_TradeStopSend   {
        public const int Tag = 32113;
        public RoleTrade_TradeStopSend (){}
    }
    public class RoleTrade_TradeSure   {
        public const int Tag = 32108;
        public RoleTrade_TradeSure (){}
    }
    public class RoleTrade_TradeSureSend   {
        public const int Tag = 32109;
        public RoleTrade_TradeSureSend (){}
    }
    public class RoleTrade_TradeUploadThing   {
        public const int Tag = 32103;
        public RoleTrade_TradeUploadThing (){}
    }
    /// <summary>
    /// Role_ covers the widest spread of any group here: 1 to 28, 208 to 221, 20008 and 20009,
    /// 30001 to 30014, and 32013 to 32024. Role_RoleCreate at 1 is the smallest tag in the listing.
    /// </summary>
    public class Role_Active   {
        public const int Tag = 212;
        public Role_Active (){}
    }
    public class Role_BackRecord   {
        public const int Tag = 22;
        public Role_BackRecord (){}
    }
    public class Role_BusAirDown   {
        public const int Tag = 12;
        public Role_BusAirDown (){}
    }
    public class Role_BusAirGo   {
        public const int Tag = 11;
        public Role_BusAirGo (){}
    }
    /// <summary>
    /// The transfer tags run 13 to 19: TransRequest 13, PostTransItemPet 14, SureTrans 15,
    /// UnSureTrans 16, CancleTrans 17, TransAskResult 18 and PullTransItemPet 19. GetAllTransInfo
    /// is 27, and TransOverNotify 30003 comes before TransBeginNotify 30004, so tag order does not
    /// follow the order the names suggest.
    /// </summary>
    public class Role_CancleTrans   {
        public const int Tag = 17;
        public Role_CancleTrans (){}
    }
    public class Role_DigTreasure   {
        public const int Tag = 215;
        public Role_DigTreasure (){}
    }
    public class Role_EveryDayQuestion   {
        public const int Tag = 210;
        public Role_EveryDayQuestion (){}
    }
    public class Role_EveryDayReward   {
        public const int Tag = 211;
        public Role_EveryDayReward (){}
    }
    public class Role_Exit   {
        public const int Tag = 208;
        public Role_Exit (){}
    }
    public class Role_ForgetRoleSkill   {
        public const int Tag = 10;
        public Role_ForgetRoleSkill (){}
    }
    public class Role_GetAllTransInfo   {
        public const int Tag = 27;
        public Role_GetAllTransInfo (){}
    }
    public class Role_GetRoleAttributePlan   {
        public const int Tag = 20008;
        public Role_GetRoleAttributePlan (){}
    }
    public class Role_GetRoleDetail   {
        public const int Tag = 24;
        public Role_GetRoleDetail (){}
    }
    public class Role_GetRolePointSave   {
        public const int Tag = 32018;
        public Role_GetRolePointSave (){}
    }
    public class Role_HideMode   {
        public const int Tag = 30013;
        public Role_HideMode (){}
    }
    public class Role_LockTrans   {
        public const int Tag = 30006;
        public Role_LockTrans (){}
    }
    public class Role_LoginComplete   {
        public const int Tag = 30010;
        public Role_LoginComplete (){}
    }
    /// <summary>
    /// Role_LoopBattle 20 and Role_UnLoopBattle 21 are adjacent, but Role_LoopBattleFlg is 221, in
    /// the 200s block alongside Role_RandTask 209 and Role_Vip 213.
    /// </summary>
    public class Role_LoopBattle   {
        public const int Tag = 20;
        public Role_LoopBattle (){}
    }
    public class Role_LoopBattleFlg   {
        public const int Tag = 221;
        public Role_LoopBattleFlg (){}
    }
    public class Role_NewChangeRoleName   {
        public const int Tag = 32013;
        public Role_NewChangeRoleName (){}
    }
    public class Role_NewDownload   {
        public const int Tag = 30008;
        public Role_NewDownload (){}
    }
    public class Role_NewUpload   {
        public const int Tag = 30005;
        public Role_NewUpload (){}
    }
    public class Role_NomalHandle   {
        public const int Tag = 216;
        public Role_NomalHandle (){}
    }
    public class Role_PetBoxInfoHandle   {
        public const int Tag = 220;
        public Role_PetBoxInfoHandle (){}
    }
    public class Role_PointSave   {
        public const int Tag = 214;
        public Role_PointSave (){}
    }
    public class Role_PostTransItemPet   {
        public const int Tag = 14;
        public Role_PostTransItemPet (){}
    }
    public class Role_PullTransItemPet   {
        public const int Tag = 19;
        public Role_PullTransItemPet (){}
    }
    public class Role_RandTask   {
        public const int Tag = 209;
        public Role_RandTask (){}
    }
    public class Role_RoleActionChange   {
        public const int Tag = 5;
        public Role_RoleActionChange (){}
    }
    public class Role_RoleAddBasePoint   {
        public const int Tag = 9;
        public Role_RoleAddBasePoint (){}
    }
    public class Role_RoleAttributePlanSave   {
        public const int Tag = 20009;
        public Role_RoleAttributePlanSave (){}
    }
    /// <summary>
    /// Tags 1 through 10 are all Role_ classes: RoleCreate 1, RoleLogin 2, RoleWalk 3, RoleWarp 4,
    /// RoleActionChange 5, RoleDirChange 6, RoleDice 7, RoleModifyFlag 8, RoleAddBasePoint 9 and
    /// ForgetRoleSkill 10.
    /// </summary>
    public class Role_RoleCreate   {
        public const int Tag = 1;
        public Role_RoleCreate (){}
    }
    public class Role_RoleDice   {
        public const int Tag = 7;
        public Role_RoleDice (){}
    }
    public class Role_RoleDiceAction   {
        public const int Tag = 30002;
        public Role_RoleDiceAction (){}
    }
    public class Role_RoleDirChange   {
        public const int Tag = 6;
        public Role_RoleDirChange (){}
    }
    /// <summary>
    /// Role_RoleInfo at 30001 opens the Role_ 30000 block, followed by Role_RoleDiceAction at
    /// 30002. Role_RoleDice itself is 7, so the Dice and DiceAction classes are far apart
    /// numerically.
    /// </summary>
    public class Role_RoleInfo   {
        public const int Tag = 30001;
        public Role_RoleInfo (){}
    }
    public class Role_RoleInfoList   {
        public const int Tag = 30012;
        public Role_RoleInfoList (){}
    }
    public class Role_RoleLogin   {
        public const int Tag = 2;
        public Role_RoleLogin (){}
    }
    public class Role_RoleModifyFlag   {
        public const int Tag = 8;
        public Role_RoleModifyFlag (){}
    }
    public class Role_RolePointSave   {
        public const int Tag = 32017;
        public Role_RolePointSave (){}
    }
    public class Role_RoleWalk   {
        public const int Tag = 3;
        public Role_RoleWalk (){}
    }
    public class Role_RoleWarp   {
        public const int Tag = 4;
        public Role_RoleWarp (){}
    }
    public class Role_SendBlackList   {
        public const int Tag = 30011;
        public Role_SendBlackList (){}
    }
    public class Role_SliceChat   {
        public const int Tag = 23;
        public Role_SliceChat (){}
    }
    public class Role_SureTrans   {
        public const int Tag = 15;
        public Role_SureTrans (){}
    }
    public class Role_SuspendTrans   {
        public const int Tag = 30007;
        public Role_SuspendTrans (){}
    }
    public class Role_SwitchArua   {
        public const int Tag = 25;
        public Role_SwitchArua (){}
    }
    /// <summary>
    /// The switch-role tags are Role_SwitchRoleInfo 30014, Role_SwitchRoleMange 32019 and
    /// Role_SwitchRoleGetInfo 32020. Role_RolePointSave 32017 and Role_GetRolePointSave 32018 come
    /// just before them, while Role_PointSave is 214.
    /// </summary>
    public class Role_SwitchRoleGetInfo   {
        public const int Tag = 32020;
        public Role_SwitchRoleGetInfo (){}
    }
    public class Role_SwitchRoleInfo   {
        public const int Tag = 30014;
        public Role_SwitchRoleInfo (){}
    }
    public class Role_SwitchRoleMange   {
        public const int Tag = 32019;
        public Role_SwitchRoleMange (){}
    }
    public class Role_SwitchSkin   {
        public const int Tag = 28;
        public Role_SwitchSkin (){}
    }
    public class Role_SwitchTile   {
        public const int Tag = 26;
        public Role_SwitchTile (){}
    }
    public class Role_SwitchTrail   {
        public const int Tag = 218;
        public Role_SwitchTrail (){}
    }
    public class Role_SyncSliceChat   {
        public const int Tag = 30009;
        public Role_SyncSliceChat (){}
    }
    public class Role_TransAskResult   {
        public const int Tag = 18;
        public Role_TransAskResult (){}
    }
    public class Role_TransBeginNotify   {
        public const int Tag = 30004;
        public Role_TransBeginNotify (){}
    }
    public class Role_TransOverNotify   {
        public const int Tag = 30003;
        public Role_TransOverNotify (){}
    }
    public class Role_TransRequest   {
        public const int Tag = 13;
        public Role_TransRequest (){}
    }
    public class Role_UnLoopBattle   {
        public const int Tag = 21;
        public Role_UnLoopBattle (){}
    }
    public class Role_UnSureTrans   {
        public const int Tag = 16;
        public Role_UnSureTrans (){}
    }
    public class Role_UpateAccountRole   {
        public const int Tag = 219;
        public Role_UpateAccountRole (){}
    }
    public class Role_Vip   {
        public const int Tag = 213;
        public Role_Vip (){}
    }
    /// <summary>
    /// Role_changeRoleAttribute (32024) and Role_getAllRidAccount (217) start with lowercase
    /// letters, so ordinal sorting puts them at the end of the Role_ group.
    /// </summary>
    public class Role_changeRoleAttribute   {
        public const int Tag = 32024;
        public Role_changeRoleAttribute (){}
    }
    public class Role_getAllRidAccount   {
        public const int Tag = 217;
        public Role_getAllRidAccount (){}
    }
    /// <summary>
    /// ShopBooth_ uses all fifteen numbers from 1051 to 1065, plus ShopBooth_GoodsSelledNotify at
    /// 30851. Listing order starts with AllGoods 1054 and BuyGoods 1055, so the lowest tag,
    /// GoodsUpDown 1051, appears near the end.
    /// </summary>
    public class ShopBooth_AllGoods   {
        public const int Tag = 1054;
        public ShopBooth_AllGoods (){}
    }
    public class ShopBooth_BuyGoods   {
        public const int Tag = 1055;
        public ShopBooth_BuyGoods (){}
    }
    public class ShopBooth_FouceGoods   {
        public const int Tag = 1059;
        public ShopBooth_FouceGoods (){}
    }
    public class ShopBooth_GetAllShopBoothType   {
        public const int Tag = 1065;
        public ShopBooth_GetAllShopBoothType (){}
    }
    public class ShopBooth_GetFouceGoods   {
        public const int Tag = 1058;
        public ShopBooth_GetFouceGoods (){}
    }
    public class ShopBooth_GetReferPrice   {
        public const int Tag = 1056;
        public ShopBooth_GetReferPrice (){}
    }
    public class ShopBooth_GetSelledGoodsPrice   {
        public const int Tag = 1064;
        public ShopBooth_GetSelledGoodsPrice (){}
    }
    public class ShopBooth_GetSellingGoods   {
        public const int Tag = 1060;
        public ShopBooth_GetSellingGoods (){}
    }
    public class ShopBooth_GetShopBoothRecord   {
        public const int Tag = 1057;
        public ShopBooth_GetShopBoothRecord (){}
    }
    public class ShopBooth_GoodsBackOn   {
        public const int Tag = 1052;
        public ShopBooth_GoodsBackOn (){}
    }
    public class ShopBooth_GoodsSelf   {
        public const int Tag = 1053;
        public ShopBooth_GoodsSelf (){}
    }
    public class ShopBooth_GoodsSelledNotify   {
        public const int Tag = 30851;
        public ShopBooth_GoodsSelledNotify (){}
    }
    public class ShopBooth_GoodsUpDown   {
        public const int Tag = 1051;
        public ShopBooth_GoodsUpDown (){}
    }
    public class ShopBooth_getGoodsInfo   {
        public const int Tag = 1063;
        public ShopBooth_getGoodsInfo (){}
    }
    public class ShopBooth_getGroupByQuality   {
        public const int Tag = 1062;
        public ShopBooth_getGroupByQuality (){}
    }
    /// <summary>
    /// This is the last entry in the listing but not the highest ShopBooth_ tag. That is
    /// ShopBooth_GetAllShopBoothType at 1065, followed by GetSelledGoodsPrice 1064 and getGoodsInfo
    /// 1063.
    /// </summary>
    public class ShopBooth_resetSellOutRecordFlag   {
        public const int Tag = 1061;
        public ShopBooth_resetSellOutRecordFlag (){}
    }
}
