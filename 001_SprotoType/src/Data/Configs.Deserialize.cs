/*
 * Fills a Configs instance from a tagged binary stream in two passes. The first pass reads tags
 * from a tabtoy.DataReader until it returns -1. Each recognised tag appends one record, built by
 * ReadStruct with a per-type handler, to one of the instance's 136 lists. The second pass walks
 * 131 of those lists in order and files each record into a lookup map, keyed by ID for every table
 * except Family, which is keyed by buildType. The lists and maps on the instance are the shared
 * state: they must exist before the call, and the maps are complete only once the read loop has
 * finished.
 */
using UnityEngine;

namespace Data{
	public partial class Configs
	{ 
		/// <summary>
		/// Deserialize fills the instance it is given and does not build a new one, so the caller
		/// owns ins and must have created every list and map it touches. A null ins, list or map
		/// fails with a NullReferenceException at its first use. An empty stream still reaches the
		/// index pass, where each loop runs zero times. Records are appended and never replaced.
		/// Feeding the same instance a second stream therefore grows its lists and then offers
		/// every earlier record to its map's Add again, which a standard Dictionary would reject as
		/// a duplicate key.
		/// </summary>
		public static void Deserialize(Configs ins, tabtoy.DataReader reader)
		{
			// key holds the full composite tag for the current record, not just a list ordinal. It
			// is assigned inside the loop condition, so a single ReadTag call both tests for the
			// end of the stream and selects the case.
			int key;
			// -1 is the end marker: the loop keeps calling ReadTag until it gets -1, and it has no
			// count or length limit of its own. If ReadStruct or a handler throws partway through,
			// the exception leaves this method at once. Records read before the failure stay in
			// their lists, but the index pass below never runs, so every map is left unfilled.
			while ( -1 != (key = reader.ReadTag()) )
			{
				// Only the exact values 655360 through 655495 match a case. There is no default
				// branch, so any other tag value passes through the switch without this method
				// reading anything for it, and the loop goes straight on to the next ReadTag.
				switch (key)
				{
					
								// Each constant is 10 shifted into the upper 16 bits plus a list
								// ordinal in the lower bits. 10<<16 is 10 × 65536 = 655360, so
								// this case is tag 655360 with ordinal 0. The ordinals run from 0
								// to 135 in the order the list names sort, with uppercase before
								// lowercase, which is why MMWatch takes 49 and ManorSet takes 50.
								// C# rejects two case labels with the same constant at compile
								// time, so a new table needs an unused ordinal.
								case (10<<16) + 0 :
									// One tag yields one record, appended at the end of the list.
									// A table with N rows therefore needs N copies of this tag,
									// and the list keeps the rows in stream order, which is also
									// the order the index pass files them in. Each case pairs a
									// list with the handler named after that list's own element
									// type, and a new case has to keep that pairing.
									ins.Activity.Add(reader.ReadStruct<ActivityDefine>( ActivityDefineDeserializeHandler ));
								break;
							
								// Ordinal 1 gives tag 655361. Records for different lists may
								// arrive interleaved in any order, because each tag is dispatched
								// on its own and nothing here checks that one list is finished
								// before the next begins.
								case (10<<16) + 1 :
									ins.ActivityGroup.Add(reader.ReadStruct<ActivityGroupDefine>( ActivityGroupDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 2 :
									ins.AddPower.Add(reader.ReadStruct<AddPowerDefine>( AddPowerDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 3 :
									ins.AnnounceList.Add(reader.ReadStruct<AnnounceListDefine>( AnnounceListDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 4 :
									ins.Answer.Add(reader.ReadStruct<AnswerDefine>( AnswerDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 5 :
									ins.Arua.Add(reader.ReadStruct<AruaDefine>( AruaDefineDeserializeHandler ));
								break;
							
								// AttackCity (ordinal 6, tag 655366) and AttackCityNew (ordinal 7,
								// tag 655367) are separate tables with separate lists, handlers
								// and maps. A record lands in one or the other purely by its tag,
								// never by its contents.
								case (10<<16) + 6 :
									ins.AttackCity.Add(reader.ReadStruct<AttackCityDefine>( AttackCityDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 7 :
									ins.AttackCityNew.Add(reader.ReadStruct<AttackCityNewDefine>( AttackCityNewDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 8 :
									ins.BattleMap.Add(reader.ReadStruct<BattleMapDefine>( BattleMapDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 9 :
									ins.BattleSelectSize.Add(reader.ReadStruct<BattleSelectSizeDefine>( BattleSelectSizeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 10 :
									ins.Capture.Add(reader.ReadStruct<CaptureDefine>( CaptureDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 11 :
									ins.ChatChannel.Add(reader.ReadStruct<ChatChannelDefine>( ChatChannelDefineDeserializeHandler ));
								break;
							
								// Config records (ordinal 12, tag 655372) are only stored in this
								// list. The index pass has no loop for Config, so callers reach
								// these rows by position or by scanning, and no key uniqueness is
								// enforced on them here.
								case (10<<16) + 12 :
									ins.Config.Add(reader.ReadStruct<ConfigDefine>( ConfigDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 13 :
									ins.DateActivity.Add(reader.ReadStruct<DateActivityDefine>( DateActivityDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 14 :
									ins.DigTreasure.Add(reader.ReadStruct<DigTreasureDefine>( DigTreasureDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 15 :
									ins.Dungeo.Add(reader.ReadStruct<DungeoDefine>( DungeoDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 16 :
									ins.EffectMoster.Add(reader.ReadStruct<EffectMosterDefine>( EffectMosterDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 17 :
									ins.Encount.Add(reader.ReadStruct<EncountDefine>( EncountDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 18 :
									ins.EquipEffect.Add(reader.ReadStruct<EquipEffectDefine>( EquipEffectDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 19 :
									ins.ExchangeItem.Add(reader.ReadStruct<ExchangeItemDefine>( ExchangeItemDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 20 :
									ins.ExchangeItemManage.Add(reader.ReadStruct<ExchangeItemManageDefine>( ExchangeItemManageDefineDeserializeHandler ));
								break;
							
								// Exp is ordinal 21, tag 655381. Every case body has the same
								// shape, a single append followed by break. The break is needed
								// because C# does not let a non-empty case fall through into the
								// next one.
								case (10<<16) + 21 :
									ins.Exp.Add(reader.ReadStruct<ExpDefine>( ExpDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 22 :
									ins.Family.Add(reader.ReadStruct<FamilyDefine>( FamilyDefineDeserializeHandler ));
								break;
							
								// Family (ordinal 22, tag 655382) is the one table whose rows the
								// index pass files by buildType rather than by ID. Two Family rows
								// with different IDs but the same buildType therefore compete for
								// the same map key.
								case (10<<16) + 23 :
									ins.FamilyManor.Add(reader.ReadStruct<FamilyManorDefine>( FamilyManorDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 24 :
									ins.FamilyShop.Add(reader.ReadStruct<FamilyShopDefine>( FamilyShopDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 25 :
									ins.FamilySprite.Add(reader.ReadStruct<FamilySpriteDefine>( FamilySpriteDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 26 :
									ins.FamilyWatch.Add(reader.ReadStruct<FamilyWatchDefine>( FamilyWatchDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 27 :
									ins.FixImage.Add(reader.ReadStruct<FixImageDefine>( FixImageDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 28 :
									ins.FixWing.Add(reader.ReadStruct<FixWingDefine>( FixWingDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 29 :
									ins.Functions.Add(reader.ReadStruct<FunctionsDefine>( FunctionsDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 30 :
									ins.Group.Add(reader.ReadStruct<GroupDefine>( GroupDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 31 :
									ins.Huilu.Add(reader.ReadStruct<HuiluDefine>( HuiluDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 32 :
									ins.ImageEffect.Add(reader.ReadStruct<ImageEffectDefine>( ImageEffectDefineDeserializeHandler ));
								break;
							
								// Worked example: Item is ordinal 33, so a record read under tag
								// 655360 + 33 = 655393 is appended to ins.Item and is later filed
								// into _ItemByID under its ID. Going the other way, 655393 &
								// 0xFFFF gives 33 and 655393 >> 16 gives 10.
								case (10<<16) + 33 :
									ins.Item.Add(reader.ReadStruct<ItemDefine>( ItemDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 34 :
									ins.ItemBook.Add(reader.ReadStruct<ItemBookDefine>( ItemBookDefineDeserializeHandler ));
								break;
							
								// ItemGemType (ordinal 35, tag 655395) is stored as a plain list
								// only. The index pass goes straight from ItemBook to
								// ItemIdChange, so no map is built for it.
								case (10<<16) + 35 :
									ins.ItemGemType.Add(reader.ReadStruct<ItemGemTypeDefine>( ItemGemTypeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 36 :
									ins.ItemIdChange.Add(reader.ReadStruct<ItemIdChangeDefine>( ItemIdChangeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 37 :
									ins.ItemMakeForNew.Add(reader.ReadStruct<ItemMakeForNewDefine>( ItemMakeForNewDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 38 :
									ins.ItemOverlaySet.Add(reader.ReadStruct<ItemOverlaySetDefine>( ItemOverlaySetDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 39 :
									ins.ItemScript.Add(reader.ReadStruct<ItemScriptDefine>( ItemScriptDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 40 :
									ins.ItemUp.Add(reader.ReadStruct<ItemUpDefine>( ItemUpDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 41 :
									ins.Job.Add(reader.ReadStruct<JobDefine>( JobDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 42 :
									ins.KillItem.Add(reader.ReadStruct<KillItemDefine>( KillItemDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 43 :
									ins.KillPet.Add(reader.ReadStruct<KillPetDefine>( KillPetDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 44 :
									ins.LightEffect.Add(reader.ReadStruct<LightEffectDefine>( LightEffectDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 45 :
									ins.Lottery.Add(reader.ReadStruct<LotteryDefine>( LotteryDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 46 :
									ins.LotteryRechargeEveryDay.Add(reader.ReadStruct<LotteryRechargeEveryDayDefine>( LotteryRechargeEveryDayDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 47 :
									ins.LotterySet.Add(reader.ReadStruct<LotterySetDefine>( LotterySetDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 48 :
									ins.LuckyStar.Add(reader.ReadStruct<LuckyStarDefine>( LuckyStarDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 49 :
									ins.MMWatch.Add(reader.ReadStruct<MMWatchDefine>( MMWatchDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 50 :
									ins.ManorSet.Add(reader.ReadStruct<ManorSetDefine>( ManorSetDefineDeserializeHandler ));
								break;
							
								// MapBattleOver (ordinal 51, tag 655411) has no index loop either,
								// so its rows live only in this list.
								case (10<<16) + 51 :
									ins.MapBattleOver.Add(reader.ReadStruct<MapBattleOverDefine>( MapBattleOverDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 52 :
									ins.MapChange.Add(reader.ReadStruct<MapChangeDefine>( MapChangeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 53 :
									ins.MapName.Add(reader.ReadStruct<MapNameDefine>( MapNameDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 54 :
									ins.MapNpcTalk.Add(reader.ReadStruct<MapNpcTalkDefine>( MapNpcTalkDefineDeserializeHandler ));
								break;
							
								// MapOffset (ordinal 55, tag 655415) and MapOffsetNew (ordinal 56,
								// tag 655416) fill different lists and later different maps. The
								// same ID may therefore appear in both tables without any
								// conflict, because uniqueness only matters within one map.
								case (10<<16) + 55 :
									ins.MapOffset.Add(reader.ReadStruct<MapOffsetDefine>( MapOffsetDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 56 :
									ins.MapOffsetNew.Add(reader.ReadStruct<MapOffsetNewDefine>( MapOffsetNewDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 57 :
									ins.MapRandGroupEnemy.Add(reader.ReadStruct<MapRandGroupEnemyDefine>( MapRandGroupEnemyDefineDeserializeHandler ));
								break;
							
								// MapTeamRandCreate (ordinal 58, tag 655418) is another list-only
								// table: the index pass moves from MapRandGroupEnemy directly to
								// MapWarp.
								case (10<<16) + 58 :
									ins.MapTeamRandCreate.Add(reader.ReadStruct<MapTeamRandCreateDefine>( MapTeamRandCreateDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 59 :
									ins.MapWarp.Add(reader.ReadStruct<MapWarpDefine>( MapWarpDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 60 :
									ins.Monster.Add(reader.ReadStruct<MonsterDefine>( MonsterDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 61 :
									ins.MonsterAi.Add(reader.ReadStruct<MonsterAiDefine>( MonsterAiDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 62 :
									ins.MonsterAttr.Add(reader.ReadStruct<MonsterAttrDefine>( MonsterAttrDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 63 :
									ins.MonsterBattleGrade.Add(reader.ReadStruct<MonsterBattleGradeDefine>( MonsterBattleGradeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 64 :
									ins.MonsterDNA.Add(reader.ReadStruct<MonsterDNADefine>( MonsterDNADefineDeserializeHandler ));
								break;
							
								case (10<<16) + 65 :
									ins.MonsterEvent.Add(reader.ReadStruct<MonsterEventDefine>( MonsterEventDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 66 :
									ins.MonsterExp.Add(reader.ReadStruct<MonsterExpDefine>( MonsterExpDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 67 :
									ins.MonsterLevelUp.Add(reader.ReadStruct<MonsterLevelUpDefine>( MonsterLevelUpDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 68 :
									ins.MonsterTransLevel.Add(reader.ReadStruct<MonsterTransLevelDefine>( MonsterTransLevelDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 69 :
									ins.MowangFuben.Add(reader.ReadStruct<MowangFubenDefine>( MowangFubenDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 70 :
									ins.MowangFubenSet.Add(reader.ReadStruct<MowangFubenSetDefine>( MowangFubenSetDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 71 :
									ins.NetRoad.Add(reader.ReadStruct<NetRoadDefine>( NetRoadDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 72 :
									ins.NewItemMake.Add(reader.ReadStruct<NewItemMakeDefine>( NewItemMakeDefineDeserializeHandler ));
								break;
							
								// NewLanguage is ordinal 73 (tag 655433), and the next case,
								// NewLanguagePublic, is ordinal 74 (tag 655434). Consecutive names
								// in the sorted order always get consecutive tags, so inserting a
								// table in the middle of this order would shift the tags of every
								// later case.
								case (10<<16) + 73 :
									ins.NewLanguage.Add(reader.ReadStruct<NewLanguageDefine>( NewLanguageDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 74 :
									ins.NewLanguagePublic.Add(reader.ReadStruct<NewLanguagePublicDefine>( NewLanguagePublicDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 75 :
									ins.NewReChargeNomal.Add(reader.ReadStruct<NewReChargeNomalDefine>( NewReChargeNomalDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 76 :
									ins.Notice.Add(reader.ReadStruct<NoticeDefine>( NoticeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 77 :
									ins.Npc.Add(reader.ReadStruct<NpcDefine>( NpcDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 78 :
									ins.NpcScript.Add(reader.ReadStruct<NpcScriptDefine>( NpcScriptDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 79 :
									ins.NpcTimerFreeSet.Add(reader.ReadStruct<NpcTimerFreeSetDefine>( NpcTimerFreeSetDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 80 :
									ins.OneKeyBuy.Add(reader.ReadStruct<OneKeyBuyDefine>( OneKeyBuyDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 81 :
									ins.OtherTransfer.Add(reader.ReadStruct<OtherTransferDefine>( OtherTransferDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 82 :
									ins.Particle.Add(reader.ReadStruct<ParticleDefine>( ParticleDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 83 :
									ins.Partner.Add(reader.ReadStruct<PartnerDefine>( PartnerDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 84 :
									ins.PartnerAttr.Add(reader.ReadStruct<PartnerAttrDefine>( PartnerAttrDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 85 :
									ins.PetAttrRand.Add(reader.ReadStruct<PetAttrRandDefine>( PetAttrRandDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 86 :
									ins.PetBaby.Add(reader.ReadStruct<PetBabyDefine>( PetBabyDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 87 :
									ins.PetData.Add(reader.ReadStruct<PetDataDefine>( PetDataDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 88 :
									ins.PetRankData.Add(reader.ReadStruct<PetRankDataDefine>( PetRankDataDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 89 :
									ins.PetSkinConfig.Add(reader.ReadStruct<PetSkinConfigDefine>( PetSkinConfigDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 90 :
									ins.PetSkinNumber.Add(reader.ReadStruct<PetSkinNumberDefine>( PetSkinNumberDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 91 :
									ins.PetUpList.Add(reader.ReadStruct<PetUpListDefine>( PetUpListDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 92 :
									ins.Privilege.Add(reader.ReadStruct<PrivilegeDefine>( PrivilegeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 93 :
									ins.Rank.Add(reader.ReadStruct<RankDefine>( RankDefineDeserializeHandler ));
								break;
							
								// ReCharge, ReChargeEveryDay, ReChargeGrow and ReChargeRank take
								// ordinals 94 to 97 (tags 655454 to 655457). Each has its own list
								// here and its own map in the index pass.
								case (10<<16) + 94 :
									ins.ReCharge.Add(reader.ReadStruct<ReChargeDefine>( ReChargeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 95 :
									ins.ReChargeEveryDay.Add(reader.ReadStruct<ReChargeEveryDayDefine>( ReChargeEveryDayDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 96 :
									ins.ReChargeGrow.Add(reader.ReadStruct<ReChargeGrowDefine>( ReChargeGrowDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 97 :
									ins.ReChargeRank.Add(reader.ReadStruct<ReChargeRankDefine>( ReChargeRankDefineDeserializeHandler ));
								break;
							
								// RegCode (ordinal 98, tag 655458) is the last of the five tables
								// that get no lookup map, so its rows are reachable only through
								// ins.RegCode.
								case (10<<16) + 98 :
									ins.RegCode.Add(reader.ReadStruct<RegCodeDefine>( RegCodeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 99 :
									ins.RemoteSweeping.Add(reader.ReadStruct<RemoteSweepingDefine>( RemoteSweepingDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 100 :
									ins.Ride.Add(reader.ReadStruct<RideDefine>( RideDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 101 :
									ins.RoleBuff.Add(reader.ReadStruct<RoleBuffDefine>( RoleBuffDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 102 :
									ins.RoleLevelActivity.Add(reader.ReadStruct<RoleLevelActivityDefine>( RoleLevelActivityDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 103 :
									ins.ShopBooth.Add(reader.ReadStruct<ShopBoothDefine>( ShopBoothDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 104 :
									ins.ShopBoothGroup.Add(reader.ReadStruct<ShopBoothGroupDefine>( ShopBoothGroupDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 105 :
									ins.ShopBoothName.Add(reader.ReadStruct<ShopBoothNameDefine>( ShopBoothNameDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 106 :
									ins.ShopMall.Add(reader.ReadStruct<ShopMallDefine>( ShopMallDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 107 :
									ins.ShopMallName.Add(reader.ReadStruct<ShopMallNameDefine>( ShopMallNameDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 108 :
									ins.Skill.Add(reader.ReadStruct<SkillDefine>( SkillDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 109 :
									ins.SkillAttr.Add(reader.ReadStruct<SkillAttrDefine>( SkillAttrDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 110 :
									ins.SkillBattle.Add(reader.ReadStruct<SkillBattleDefine>( SkillBattleDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 111 :
									ins.SkillRelevancy.Add(reader.ReadStruct<SkillRelevancyDefine>( SkillRelevancyDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 112 :
									ins.SkillStatus.Add(reader.ReadStruct<SkillStatusDefine>( SkillStatusDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 113 :
									ins.Skin.Add(reader.ReadStruct<SkinDefine>( SkinDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 114 :
									ins.SpineRole.Add(reader.ReadStruct<SpineRoleDefine>( SpineRoleDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 115 :
									ins.SpineSkin.Add(reader.ReadStruct<SpineSkinDefine>( SpineSkinDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 116 :
									ins.Suit.Add(reader.ReadStruct<SuitDefine>( SuitDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 117 :
									ins.SystemBuff.Add(reader.ReadStruct<SystemBuffDefine>( SystemBuffDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 118 :
									ins.Task.Add(reader.ReadStruct<TaskDefine>( TaskDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 119 :
									ins.TaskExplan.Add(reader.ReadStruct<TaskExplanDefine>( TaskExplanDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 120 :
									ins.TeamCountLimit.Add(reader.ReadStruct<TeamCountLimitDefine>( TeamCountLimitDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 121 :
									ins.TeamTarget.Add(reader.ReadStruct<TeamTargetDefine>( TeamTargetDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 122 :
									ins.Tile.Add(reader.ReadStruct<TileDefine>( TileDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 123 :
									ins.TradeReCharge.Add(reader.ReadStruct<TradeReChargeDefine>( TradeReChargeDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 124 :
									ins.TradeReChargeUrl.Add(reader.ReadStruct<TradeReChargeUrlDefine>( TradeReChargeUrlDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 125 :
									ins.Trail.Add(reader.ReadStruct<TrailDefine>( TrailDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 126 :
									ins.Transfer.Add(reader.ReadStruct<TransferDefine>( TransferDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 127 :
									ins.UiManager.Add(reader.ReadStruct<UiManagerDefine>( UiManagerDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 128 :
									ins.UpStar.Add(reader.ReadStruct<UpStarDefine>( UpStarDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 129 :
									ins.Videos.Add(reader.ReadStruct<VideosDefine>( VideosDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 130 :
									ins.Vip.Add(reader.ReadStruct<VipDefine>( VipDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 131 :
									ins.WarOrder.Add(reader.ReadStruct<WarOrderDefine>( WarOrderDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 132 :
									ins.WarOrderTask.Add(reader.ReadStruct<WarOrderTaskDefine>( WarOrderTaskDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 133 :
									ins.WeaponSet.Add(reader.ReadStruct<WeaponSetDefine>( WeaponSetDefineDeserializeHandler ));
								break;
							
								case (10<<16) + 134 :
									ins.Wing.Add(reader.ReadStruct<WingDefine>( WingDefineDeserializeHandler ));
								break;
							
								// WtaskMarketSet holds the highest ordinal, 135, which is tag
								// 655495. Adding a table means a new unique tag here and, if it
								// should be looked up by key, a matching loop in the index pass
								// below.
								case (10<<16) + 135 :
									ins.WtaskMarketSet.Add(reader.ReadStruct<WtaskMarketSetDefine>( WtaskMarketSetDefineDeserializeHandler ));
								break;
							
				}
			}



			
						// The index pass runs only after ReadTag has returned -1, so every record
						// is present no matter how the tags were interleaved. Each loop files the
						// elements of one list into its map in list order. With an empty list the
						// loop body never runs and that map is left as it was.
						for(int i = 0; i < ins.Activity.Count; i++)
						{
							var item = ins.Activity[i];
							// The map receives Add with item.ID as the key. If it is a standard
							// Dictionary, a second Activity row whose ID is already present throws
							// ArgumentException. That stops Deserialize here: maps filled earlier
							// keep their entries, and every later map stays unfilled.
							ins._ActivityByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ActivityGroup.Count; i++)
						{
							var item = ins.ActivityGroup[i];
							// The loops are independent of one another. Their order only matters
							// when one of them throws, because every map after the failing loop is
							// left unfilled.
							ins._ActivityGroupByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.AddPower.Count; i++)
						{
							var item = ins.AddPower[i];
							ins._AddPowerByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.AnnounceList.Count; i++)
						{
							var item = ins.AnnounceList[i];
							ins._AnnounceListByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Answer.Count; i++)
						{
							var item = ins.Answer[i];
							ins._AnswerByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Arua.Count; i++)
						{
							var item = ins.Arua[i];
							ins._AruaByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.AttackCity.Count; i++)
						{
							var item = ins.AttackCity[i];
							ins._AttackCityByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.AttackCityNew.Count; i++)
						{
							var item = ins.AttackCityNew[i];
							ins._AttackCityNewByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.BattleMap.Count; i++)
						{
							var item = ins.BattleMap[i];
							ins._BattleMapByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.BattleSelectSize.Count; i++)
						{
							var item = ins.BattleSelectSize[i];
							ins._BattleSelectSizeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Capture.Count; i++)
						{
							var item = ins.Capture[i];
							ins._CaptureByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ChatChannel.Count; i++)
						{
							var item = ins.ChatChannel[i];
							ins._ChatChannelByID.Add(item.ID, item);
						}					
						// After ChatChannel the pass continues with DateActivity, so Config rows
						// are not filed into any map.
						for(int i = 0; i < ins.DateActivity.Count; i++)
						{
							var item = ins.DateActivity[i];
							ins._DateActivityByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.DigTreasure.Count; i++)
						{
							var item = ins.DigTreasure[i];
							ins._DigTreasureByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Dungeo.Count; i++)
						{
							var item = ins.Dungeo[i];
							ins._DungeoByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.EffectMoster.Count; i++)
						{
							var item = ins.EffectMoster[i];
							ins._EffectMosterByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Encount.Count; i++)
						{
							var item = ins.Encount[i];
							ins._EncountByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.EquipEffect.Count; i++)
						{
							var item = ins.EquipEffect[i];
							ins._EquipEffectByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ExchangeItem.Count; i++)
						{
							var item = ins.ExchangeItem[i];
							ins._ExchangeItemByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ExchangeItemManage.Count; i++)
						{
							var item = ins.ExchangeItemManage[i];
							ins._ExchangeItemManageByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Exp.Count; i++)
						{
							var item = ins.Exp[i];
							ins._ExpByID.Add(item.ID, item);
						}					
						// Family is the one table keyed by a field other than ID.
						for(int i = 0; i < ins.Family.Count; i++)
						{
							var item = ins.Family[i];
							// buildType is the key here. If the map rejects duplicate keys, each
							// buildType value may appear on at most one Family row. Finding a
							// Family row by its ID requires scanning ins.Family.
							ins._FamilyBybuildType.Add(item.buildType, item);
						}					
						for(int i = 0; i < ins.FamilyManor.Count; i++)
						{
							var item = ins.FamilyManor[i];
							ins._FamilyManorByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.FamilyShop.Count; i++)
						{
							var item = ins.FamilyShop[i];
							ins._FamilyShopByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.FamilySprite.Count; i++)
						{
							var item = ins.FamilySprite[i];
							ins._FamilySpriteByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.FamilyWatch.Count; i++)
						{
							var item = ins.FamilyWatch[i];
							ins._FamilyWatchByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.FixImage.Count; i++)
						{
							var item = ins.FixImage[i];
							ins._FixImageByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.FixWing.Count; i++)
						{
							var item = ins.FixWing[i];
							ins._FixWingByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Functions.Count; i++)
						{
							var item = ins.Functions[i];
							ins._FunctionsByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Group.Count; i++)
						{
							var item = ins.Group[i];
							ins._GroupByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Huilu.Count; i++)
						{
							var item = ins.Huilu[i];
							ins._HuiluByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ImageEffect.Count; i++)
						{
							var item = ins.ImageEffect[i];
							ins._ImageEffectByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Item.Count; i++)
						{
							var item = ins.Item[i];
							// Worked example: if ins.Item holds rows with IDs 5, 9 and 5 in that
							// order, the first two Add calls succeed and the third meets key 5
							// already present. With a Dictionary that call throws, and the loops
							// after this one, from ItemBook on, never run.
							ins._ItemByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ItemBook.Count; i++)
						{
							var item = ins.ItemBook[i];
							ins._ItemBookByID.Add(item.ID, item);
						}					
						// ItemBook is followed directly by ItemIdChange, so ItemGemType rows are
						// not indexed.
						for(int i = 0; i < ins.ItemIdChange.Count; i++)
						{
							var item = ins.ItemIdChange[i];
							ins._ItemIdChangeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ItemMakeForNew.Count; i++)
						{
							var item = ins.ItemMakeForNew[i];
							ins._ItemMakeForNewByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ItemOverlaySet.Count; i++)
						{
							var item = ins.ItemOverlaySet[i];
							ins._ItemOverlaySetByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ItemScript.Count; i++)
						{
							var item = ins.ItemScript[i];
							ins._ItemScriptByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ItemUp.Count; i++)
						{
							var item = ins.ItemUp[i];
							ins._ItemUpByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Job.Count; i++)
						{
							var item = ins.Job[i];
							ins._JobByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.KillItem.Count; i++)
						{
							var item = ins.KillItem[i];
							ins._KillItemByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.KillPet.Count; i++)
						{
							var item = ins.KillPet[i];
							ins._KillPetByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.LightEffect.Count; i++)
						{
							var item = ins.LightEffect[i];
							ins._LightEffectByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Lottery.Count; i++)
						{
							var item = ins.Lottery[i];
							ins._LotteryByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.LotteryRechargeEveryDay.Count; i++)
						{
							var item = ins.LotteryRechargeEveryDay[i];
							ins._LotteryRechargeEveryDayByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.LotterySet.Count; i++)
						{
							var item = ins.LotterySet[i];
							ins._LotterySetByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.LuckyStar.Count; i++)
						{
							var item = ins.LuckyStar[i];
							ins._LuckyStarByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MMWatch.Count; i++)
						{
							var item = ins.MMWatch[i];
							ins._MMWatchByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ManorSet.Count; i++)
						{
							var item = ins.ManorSet[i];
							ins._ManorSetByID.Add(item.ID, item);
						}					
						// ManorSet is followed directly by MapChange, so MapBattleOver rows are
						// not indexed.
						for(int i = 0; i < ins.MapChange.Count; i++)
						{
							var item = ins.MapChange[i];
							ins._MapChangeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MapName.Count; i++)
						{
							var item = ins.MapName[i];
							ins._MapNameByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MapNpcTalk.Count; i++)
						{
							var item = ins.MapNpcTalk[i];
							ins._MapNpcTalkByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MapOffset.Count; i++)
						{
							var item = ins.MapOffset[i];
							ins._MapOffsetByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MapOffsetNew.Count; i++)
						{
							var item = ins.MapOffsetNew[i];
							ins._MapOffsetNewByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MapRandGroupEnemy.Count; i++)
						{
							var item = ins.MapRandGroupEnemy[i];
							ins._MapRandGroupEnemyByID.Add(item.ID, item);
						}					
						// MapRandGroupEnemy is followed directly by MapWarp, so MapTeamRandCreate
						// rows are not indexed.
						for(int i = 0; i < ins.MapWarp.Count; i++)
						{
							var item = ins.MapWarp[i];
							ins._MapWarpByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Monster.Count; i++)
						{
							var item = ins.Monster[i];
							// Each map is filled once, here. Rows added to or removed from
							// ins.Monster afterwards do not change _MonsterByID, because nothing
							// in this method links the list and its map again.
							ins._MonsterByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MonsterAi.Count; i++)
						{
							var item = ins.MonsterAi[i];
							ins._MonsterAiByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MonsterAttr.Count; i++)
						{
							var item = ins.MonsterAttr[i];
							ins._MonsterAttrByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MonsterBattleGrade.Count; i++)
						{
							var item = ins.MonsterBattleGrade[i];
							ins._MonsterBattleGradeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MonsterDNA.Count; i++)
						{
							var item = ins.MonsterDNA[i];
							ins._MonsterDNAByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MonsterEvent.Count; i++)
						{
							var item = ins.MonsterEvent[i];
							ins._MonsterEventByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MonsterExp.Count; i++)
						{
							var item = ins.MonsterExp[i];
							ins._MonsterExpByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MonsterLevelUp.Count; i++)
						{
							var item = ins.MonsterLevelUp[i];
							ins._MonsterLevelUpByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MonsterTransLevel.Count; i++)
						{
							var item = ins.MonsterTransLevel[i];
							ins._MonsterTransLevelByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MowangFuben.Count; i++)
						{
							var item = ins.MowangFuben[i];
							ins._MowangFubenByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.MowangFubenSet.Count; i++)
						{
							var item = ins.MowangFubenSet[i];
							ins._MowangFubenSetByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.NetRoad.Count; i++)
						{
							var item = ins.NetRoad[i];
							ins._NetRoadByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.NewItemMake.Count; i++)
						{
							var item = ins.NewItemMake[i];
							ins._NewItemMakeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.NewLanguage.Count; i++)
						{
							var item = ins.NewLanguage[i];
							ins._NewLanguageByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.NewLanguagePublic.Count; i++)
						{
							var item = ins.NewLanguagePublic[i];
							ins._NewLanguagePublicByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.NewReChargeNomal.Count; i++)
						{
							var item = ins.NewReChargeNomal[i];
							ins._NewReChargeNomalByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Notice.Count; i++)
						{
							var item = ins.Notice[i];
							ins._NoticeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Npc.Count; i++)
						{
							var item = ins.Npc[i];
							ins._NpcByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.NpcScript.Count; i++)
						{
							var item = ins.NpcScript[i];
							ins._NpcScriptByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.NpcTimerFreeSet.Count; i++)
						{
							var item = ins.NpcTimerFreeSet[i];
							ins._NpcTimerFreeSetByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.OneKeyBuy.Count; i++)
						{
							var item = ins.OneKeyBuy[i];
							ins._OneKeyBuyByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.OtherTransfer.Count; i++)
						{
							var item = ins.OtherTransfer[i];
							ins._OtherTransferByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Particle.Count; i++)
						{
							var item = ins.Particle[i];
							ins._ParticleByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Partner.Count; i++)
						{
							var item = ins.Partner[i];
							ins._PartnerByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.PartnerAttr.Count; i++)
						{
							var item = ins.PartnerAttr[i];
							ins._PartnerAttrByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.PetAttrRand.Count; i++)
						{
							var item = ins.PetAttrRand[i];
							ins._PetAttrRandByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.PetBaby.Count; i++)
						{
							var item = ins.PetBaby[i];
							ins._PetBabyByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.PetData.Count; i++)
						{
							var item = ins.PetData[i];
							ins._PetDataByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.PetRankData.Count; i++)
						{
							var item = ins.PetRankData[i];
							ins._PetRankDataByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.PetSkinConfig.Count; i++)
						{
							var item = ins.PetSkinConfig[i];
							ins._PetSkinConfigByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.PetSkinNumber.Count; i++)
						{
							var item = ins.PetSkinNumber[i];
							ins._PetSkinNumberByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.PetUpList.Count; i++)
						{
							var item = ins.PetUpList[i];
							ins._PetUpListByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Privilege.Count; i++)
						{
							var item = ins.Privilege[i];
							ins._PrivilegeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Rank.Count; i++)
						{
							var item = ins.Rank[i];
							ins._RankByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ReCharge.Count; i++)
						{
							var item = ins.ReCharge[i];
							ins._ReChargeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ReChargeEveryDay.Count; i++)
						{
							var item = ins.ReChargeEveryDay[i];
							ins._ReChargeEveryDayByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ReChargeGrow.Count; i++)
						{
							var item = ins.ReChargeGrow[i];
							ins._ReChargeGrowByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ReChargeRank.Count; i++)
						{
							var item = ins.ReChargeRank[i];
							ins._ReChargeRankByID.Add(item.ID, item);
						}					
						// ReChargeRank is followed directly by RemoteSweeping, so RegCode rows are
						// not indexed.
						for(int i = 0; i < ins.RemoteSweeping.Count; i++)
						{
							var item = ins.RemoteSweeping[i];
							ins._RemoteSweepingByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Ride.Count; i++)
						{
							var item = ins.Ride[i];
							ins._RideByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.RoleBuff.Count; i++)
						{
							var item = ins.RoleBuff[i];
							ins._RoleBuffByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.RoleLevelActivity.Count; i++)
						{
							var item = ins.RoleLevelActivity[i];
							ins._RoleLevelActivityByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ShopBooth.Count; i++)
						{
							var item = ins.ShopBooth[i];
							ins._ShopBoothByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ShopBoothGroup.Count; i++)
						{
							var item = ins.ShopBoothGroup[i];
							ins._ShopBoothGroupByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ShopBoothName.Count; i++)
						{
							var item = ins.ShopBoothName[i];
							ins._ShopBoothNameByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ShopMall.Count; i++)
						{
							var item = ins.ShopMall[i];
							ins._ShopMallByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.ShopMallName.Count; i++)
						{
							var item = ins.ShopMallName[i];
							ins._ShopMallNameByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Skill.Count; i++)
						{
							var item = ins.Skill[i];
							ins._SkillByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.SkillAttr.Count; i++)
						{
							var item = ins.SkillAttr[i];
							ins._SkillAttrByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.SkillBattle.Count; i++)
						{
							var item = ins.SkillBattle[i];
							ins._SkillBattleByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.SkillRelevancy.Count; i++)
						{
							var item = ins.SkillRelevancy[i];
							ins._SkillRelevancyByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.SkillStatus.Count; i++)
						{
							var item = ins.SkillStatus[i];
							ins._SkillStatusByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Skin.Count; i++)
						{
							var item = ins.Skin[i];
							ins._SkinByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.SpineRole.Count; i++)
						{
							var item = ins.SpineRole[i];
							ins._SpineRoleByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.SpineSkin.Count; i++)
						{
							var item = ins.SpineSkin[i];
							ins._SpineSkinByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Suit.Count; i++)
						{
							var item = ins.Suit[i];
							ins._SuitByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.SystemBuff.Count; i++)
						{
							var item = ins.SystemBuff[i];
							ins._SystemBuffByID.Add(item.ID, item);
						}					
						// Loop order follows the list ordinals with the five unindexed tables left
						// out. Position in this pass therefore drifts from the ordinal: Task is
						// ordinal 118 but the 114th loop, counting from zero as 113.
						for(int i = 0; i < ins.Task.Count; i++)
						{
							var item = ins.Task[i];
							ins._TaskByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.TaskExplan.Count; i++)
						{
							var item = ins.TaskExplan[i];
							ins._TaskExplanByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.TeamCountLimit.Count; i++)
						{
							var item = ins.TeamCountLimit[i];
							ins._TeamCountLimitByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.TeamTarget.Count; i++)
						{
							var item = ins.TeamTarget[i];
							ins._TeamTargetByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Tile.Count; i++)
						{
							var item = ins.Tile[i];
							ins._TileByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.TradeReCharge.Count; i++)
						{
							var item = ins.TradeReCharge[i];
							ins._TradeReChargeByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.TradeReChargeUrl.Count; i++)
						{
							var item = ins.TradeReChargeUrl[i];
							ins._TradeReChargeUrlByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Trail.Count; i++)
						{
							var item = ins.Trail[i];
							ins._TrailByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Transfer.Count; i++)
						{
							var item = ins.Transfer[i];
							ins._TransferByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.UiManager.Count; i++)
						{
							var item = ins.UiManager[i];
							ins._UiManagerByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.UpStar.Count; i++)
						{
							var item = ins.UpStar[i];
							ins._UpStarByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Videos.Count; i++)
						{
							var item = ins.Videos[i];
							ins._VideosByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Vip.Count; i++)
						{
							var item = ins.Vip[i];
							ins._VipByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.WarOrder.Count; i++)
						{
							var item = ins.WarOrder[i];
							ins._WarOrderByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.WarOrderTask.Count; i++)
						{
							var item = ins.WarOrderTask[i];
							ins._WarOrderTaskByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.WeaponSet.Count; i++)
						{
							var item = ins.WeaponSet[i];
							ins._WeaponSetByID.Add(item.ID, item);
						}					
						for(int i = 0; i < ins.Wing.Count; i++)
						{
							var item = ins.Wing[i];
							ins._WingByID.Add(item.ID, item);
						}					
						// This is the last loop. When it finishes, ins holds every list from the
						// stream plus 131 maps built from 131 of the 136 lists.
						for(int i = 0; i < ins.WtaskMarketSet.Count; i++)
						{
							var item = ins.WtaskMarketSet[i];
							ins._WtaskMarketSetByID.Add(item.ID, item);
						}					
				
		}
	}
	
}
