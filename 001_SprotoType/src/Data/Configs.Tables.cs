/*
 * Holds an in-memory set of configuration tables. Each table has a public list of row objects, and
 * most tables also have a private dictionary that maps one key to a single row object. Every list
 * and dictionary is created empty by its field initializer, so a new Configs has only non-null,
 * empty collections. Nothing in this declaration fills them or keeps a list and its dictionary in
 * step. Lists keep insertion order and accept repeats, while a dictionary keeps at most one row
 * per key, so the two views of a table can differ in count. Key types vary between tables: long,
 * int, an enum and string.
 */
using System.Collections.Generic;
using tabtoy;
using Data;

namespace Data
{
public partial class Configs
{ 

    /// <summary>
    /// The body is empty because the field initializers do all the setup. C# runs them before the
    /// constructor body, so when anything placed here runs, every list, every dictionary and the
    /// logger already exist. Statements added here can use the fields without null checks. A
    /// statement that assigns a new collection to a field would replace the one the initializer
    /// built.
    /// </summary>
    public Configs()
    {
        
    }


	/// <summary>
	/// Built per instance, so two Configs objects never share a logger through this field. It is
	/// public and not readonly, so callers may swap in another Logger after construction. Nothing
	/// in this declaration writes to it.
	/// </summary>
	public Logger TableLogger = new Logger();
    /// <summary>
    /// The lists are public fields, not properties. Callers can change their contents and can also
    /// assign a different list object, and neither change touches the private dictionary of the
    /// same table, since no code here links them. A list keeps every row it is given. For example,
    /// adding two ActivityDefine rows that carry the same ID leaves Activity.Count at 2, while
    /// _ActivityByID can hold only one of them under that ID.
    /// </summary>
    public List<ActivityDefine> Activity = new List<ActivityDefine>();
    public List<ActivityGroupDefine> ActivityGroup = new List<ActivityGroupDefine>();
    public List<AddPowerDefine> AddPower = new List<AddPowerDefine>();
    public List<AnnounceListDefine> AnnounceList = new List<AnnounceListDefine>();
    public List<AnswerDefine> Answer = new List<AnswerDefine>();
    public List<AruaDefine> Arua = new List<AruaDefine>();
    public List<AttackCityDefine> AttackCity = new List<AttackCityDefine>();
    public List<AttackCityNewDefine> AttackCityNew = new List<AttackCityNewDefine>();
    public List<BattleMapDefine> BattleMap = new List<BattleMapDefine>();
    public List<BattleSelectSizeDefine> BattleSelectSize = new List<BattleSelectSizeDefine>();
    public List<CaptureDefine> Capture = new List<CaptureDefine>();
    public List<ChatChannelDefine> ChatChannel = new List<ChatChannelDefine>();
    /// <summary>
    /// Config has no matching dictionary in the block below. Its rows can only be reached through
    /// this list, for example by a linear scan whose cost grows with the row count. A key lookup
    /// for this table would need a new dictionary field and code to fill it.
    /// </summary>
    public List<ConfigDefine> Config = new List<ConfigDefine>();
    public List<DateActivityDefine> DateActivity = new List<DateActivityDefine>();
    public List<DigTreasureDefine> DigTreasure = new List<DigTreasureDefine>();
    public List<DungeoDefine> Dungeo = new List<DungeoDefine>();
    public List<EffectMosterDefine> EffectMoster = new List<EffectMosterDefine>();
    public List<EncountDefine> Encount = new List<EncountDefine>();
    public List<EquipEffectDefine> EquipEffect = new List<EquipEffectDefine>();
    public List<ExchangeItemDefine> ExchangeItem = new List<ExchangeItemDefine>();
    public List<ExchangeItemManageDefine> ExchangeItemManage = new List<ExchangeItemManageDefine>();
    public List<ExpDefine> Exp = new List<ExpDefine>();
    /// <summary>
    /// Family is the one table whose dictionary is not keyed by an ID. Its dictionary below uses
    /// the guildBuildType enum as the key, so the name of that field says buildType instead of ID.
    /// </summary>
    public List<FamilyDefine> Family = new List<FamilyDefine>();
    public List<FamilyManorDefine> FamilyManor = new List<FamilyManorDefine>();
    public List<FamilyShopDefine> FamilyShop = new List<FamilyShopDefine>();
    public List<FamilySpriteDefine> FamilySprite = new List<FamilySpriteDefine>();
    public List<FamilyWatchDefine> FamilyWatch = new List<FamilyWatchDefine>();
    public List<FixImageDefine> FixImage = new List<FixImageDefine>();
    public List<FixWingDefine> FixWing = new List<FixWingDefine>();
    public List<FunctionsDefine> Functions = new List<FunctionsDefine>();
    public List<GroupDefine> Group = new List<GroupDefine>();
    public List<HuiluDefine> Huilu = new List<HuiluDefine>();
    public List<ImageEffectDefine> ImageEffect = new List<ImageEffectDefine>();
    public List<ItemDefine> Item = new List<ItemDefine>();
    public List<ItemBookDefine> ItemBook = new List<ItemBookDefine>();
    /// <summary>
    /// ItemGemType is a second table with no dictionary below. Like Config, it is reachable only by
    /// scanning or indexing this list, and list position is the only handle a caller gets on a row.
    /// </summary>
    public List<ItemGemTypeDefine> ItemGemType = new List<ItemGemTypeDefine>();
    public List<ItemIdChangeDefine> ItemIdChange = new List<ItemIdChangeDefine>();
    public List<ItemMakeForNewDefine> ItemMakeForNew = new List<ItemMakeForNewDefine>();
    public List<ItemOverlaySetDefine> ItemOverlaySet = new List<ItemOverlaySetDefine>();
    public List<ItemScriptDefine> ItemScript = new List<ItemScriptDefine>();
    public List<ItemUpDefine> ItemUp = new List<ItemUpDefine>();
    public List<JobDefine> Job = new List<JobDefine>();
    public List<KillItemDefine> KillItem = new List<KillItemDefine>();
    public List<KillPetDefine> KillPet = new List<KillPetDefine>();
    public List<LightEffectDefine> LightEffect = new List<LightEffectDefine>();
    public List<LotteryDefine> Lottery = new List<LotteryDefine>();
    public List<LotteryRechargeEveryDayDefine> LotteryRechargeEveryDay = new List<LotteryRechargeEveryDayDefine>();
    public List<LotterySetDefine> LotterySet = new List<LotterySetDefine>();
    public List<LuckyStarDefine> LuckyStar = new List<LuckyStarDefine>();
    public List<MMWatchDefine> MMWatch = new List<MMWatchDefine>();
    public List<ManorSetDefine> ManorSet = new List<ManorSetDefine>();
    /// <summary>
    /// MapBattleOver also has no keyed dictionary. In the block below, the MapChange dictionary
    /// follows ManorSet directly, and this table sits between them in the list block.
    /// </summary>
    public List<MapBattleOverDefine> MapBattleOver = new List<MapBattleOverDefine>();
    public List<MapChangeDefine> MapChange = new List<MapChangeDefine>();
    public List<MapNameDefine> MapName = new List<MapNameDefine>();
    public List<MapNpcTalkDefine> MapNpcTalk = new List<MapNpcTalkDefine>();
    public List<MapOffsetDefine> MapOffset = new List<MapOffsetDefine>();
    public List<MapOffsetNewDefine> MapOffsetNew = new List<MapOffsetNewDefine>();
    public List<MapRandGroupEnemyDefine> MapRandGroupEnemy = new List<MapRandGroupEnemyDefine>();
    /// <summary>
    /// MapTeamRandCreate has no dictionary either. Rows are found only through this list, unlike
    /// its neighbours MapRandGroupEnemy and MapWarp, which both have long-keyed dictionaries.
    /// </summary>
    public List<MapTeamRandCreateDefine> MapTeamRandCreate = new List<MapTeamRandCreateDefine>();
    public List<MapWarpDefine> MapWarp = new List<MapWarpDefine>();
    public List<MonsterDefine> Monster = new List<MonsterDefine>();
    public List<MonsterAiDefine> MonsterAi = new List<MonsterAiDefine>();
    public List<MonsterAttrDefine> MonsterAttr = new List<MonsterAttrDefine>();
    public List<MonsterBattleGradeDefine> MonsterBattleGrade = new List<MonsterBattleGradeDefine>();
    public List<MonsterDNADefine> MonsterDNA = new List<MonsterDNADefine>();
    public List<MonsterEventDefine> MonsterEvent = new List<MonsterEventDefine>();
    public List<MonsterExpDefine> MonsterExp = new List<MonsterExpDefine>();
    public List<MonsterLevelUpDefine> MonsterLevelUp = new List<MonsterLevelUpDefine>();
    public List<MonsterTransLevelDefine> MonsterTransLevel = new List<MonsterTransLevelDefine>();
    public List<MowangFubenDefine> MowangFuben = new List<MowangFubenDefine>();
    public List<MowangFubenSetDefine> MowangFubenSet = new List<MowangFubenSetDefine>();
    public List<NetRoadDefine> NetRoad = new List<NetRoadDefine>();
    public List<NewItemMakeDefine> NewItemMake = new List<NewItemMakeDefine>();
    public List<NewLanguageDefine> NewLanguage = new List<NewLanguageDefine>();
    public List<NewLanguagePublicDefine> NewLanguagePublic = new List<NewLanguagePublicDefine>();
    public List<NewReChargeNomalDefine> NewReChargeNomal = new List<NewReChargeNomalDefine>();
    public List<NoticeDefine> Notice = new List<NoticeDefine>();
    public List<NpcDefine> Npc = new List<NpcDefine>();
    public List<NpcScriptDefine> NpcScript = new List<NpcScriptDefine>();
    public List<NpcTimerFreeSetDefine> NpcTimerFreeSet = new List<NpcTimerFreeSetDefine>();
    public List<OneKeyBuyDefine> OneKeyBuy = new List<OneKeyBuyDefine>();
    public List<OtherTransferDefine> OtherTransfer = new List<OtherTransferDefine>();
    public List<ParticleDefine> Particle = new List<ParticleDefine>();
    public List<PartnerDefine> Partner = new List<PartnerDefine>();
    public List<PartnerAttrDefine> PartnerAttr = new List<PartnerAttrDefine>();
    public List<PetAttrRandDefine> PetAttrRand = new List<PetAttrRandDefine>();
    public List<PetBabyDefine> PetBaby = new List<PetBabyDefine>();
    public List<PetDataDefine> PetData = new List<PetDataDefine>();
    public List<PetRankDataDefine> PetRankData = new List<PetRankDataDefine>();
    public List<PetSkinConfigDefine> PetSkinConfig = new List<PetSkinConfigDefine>();
    public List<PetSkinNumberDefine> PetSkinNumber = new List<PetSkinNumberDefine>();
    public List<PetUpListDefine> PetUpList = new List<PetUpListDefine>();
    public List<PrivilegeDefine> Privilege = new List<PrivilegeDefine>();
    public List<RankDefine> Rank = new List<RankDefine>();
    public List<ReChargeDefine> ReCharge = new List<ReChargeDefine>();
    public List<ReChargeEveryDayDefine> ReChargeEveryDay = new List<ReChargeEveryDayDefine>();
    public List<ReChargeGrowDefine> ReChargeGrow = new List<ReChargeGrowDefine>();
    public List<ReChargeRankDefine> ReChargeRank = new List<ReChargeRankDefine>();
    /// <summary>
    /// RegCode is the last of the five tables without a dictionary, the others being Config,
    /// ItemGemType, MapBattleOver and MapTeamRandCreate. Its dictionary block neighbours
    /// ReChargeRank and RemoteSweeping sit next to each other with nothing between them.
    /// </summary>
    public List<RegCodeDefine> RegCode = new List<RegCodeDefine>();
    public List<RemoteSweepingDefine> RemoteSweeping = new List<RemoteSweepingDefine>();
    public List<RideDefine> Ride = new List<RideDefine>();
    public List<RoleBuffDefine> RoleBuff = new List<RoleBuffDefine>();
    public List<RoleLevelActivityDefine> RoleLevelActivity = new List<RoleLevelActivityDefine>();
    public List<ShopBoothDefine> ShopBooth = new List<ShopBoothDefine>();
    public List<ShopBoothGroupDefine> ShopBoothGroup = new List<ShopBoothGroupDefine>();
    public List<ShopBoothNameDefine> ShopBoothName = new List<ShopBoothNameDefine>();
    public List<ShopMallDefine> ShopMall = new List<ShopMallDefine>();
    public List<ShopMallNameDefine> ShopMallName = new List<ShopMallNameDefine>();
    public List<SkillDefine> Skill = new List<SkillDefine>();
    public List<SkillAttrDefine> SkillAttr = new List<SkillAttrDefine>();
    public List<SkillBattleDefine> SkillBattle = new List<SkillBattleDefine>();
    public List<SkillRelevancyDefine> SkillRelevancy = new List<SkillRelevancyDefine>();
    public List<SkillStatusDefine> SkillStatus = new List<SkillStatusDefine>();
    public List<SkinDefine> Skin = new List<SkinDefine>();
    public List<SpineRoleDefine> SpineRole = new List<SpineRoleDefine>();
    public List<SpineSkinDefine> SpineSkin = new List<SpineSkinDefine>();
    public List<SuitDefine> Suit = new List<SuitDefine>();
    public List<SystemBuffDefine> SystemBuff = new List<SystemBuffDefine>();
    /// <summary>
    /// The field named Task is a List&lt;TaskDefine&gt;. Inside members of Configs, the simple name
    /// Task therefore refers to this field unless qualified, which matters if code here ever needs
    /// a type of the same name.
    /// </summary>
    public List<TaskDefine> Task = new List<TaskDefine>();
    public List<TaskExplanDefine> TaskExplan = new List<TaskExplanDefine>();
    public List<TeamCountLimitDefine> TeamCountLimit = new List<TeamCountLimitDefine>();
    public List<TeamTargetDefine> TeamTarget = new List<TeamTargetDefine>();
    public List<TileDefine> Tile = new List<TileDefine>();
    public List<TradeReChargeDefine> TradeReCharge = new List<TradeReChargeDefine>();
    public List<TradeReChargeUrlDefine> TradeReChargeUrl = new List<TradeReChargeUrlDefine>();
    public List<TrailDefine> Trail = new List<TrailDefine>();
    public List<TransferDefine> Transfer = new List<TransferDefine>();
    public List<UiManagerDefine> UiManager = new List<UiManagerDefine>();
    public List<UpStarDefine> UpStar = new List<UpStarDefine>();
    public List<VideosDefine> Videos = new List<VideosDefine>();
    public List<VipDefine> Vip = new List<VipDefine>();
    public List<WarOrderDefine> WarOrder = new List<WarOrderDefine>();
    public List<WarOrderTaskDefine> WarOrderTask = new List<WarOrderTaskDefine>();
    public List<WeaponSetDefine> WeaponSet = new List<WeaponSetDefine>();
    public List<WingDefine> Wing = new List<WingDefine>();
    /// <summary>
    /// This closes the list block. It runs in the same order as the dictionary block below, which
    /// makes a table without a dictionary easy to spot by comparing neighbours.
    /// </summary>
    public List<WtaskMarketSetDefine> WtaskMarketSet = new List<WtaskMarketSetDefine>();
        

    /// <summary>
    /// These dictionaries have no access modifier, so they are private and only members of Configs
    /// can read or fill them. A key maps to at most one row. Dictionary.Add throws
    /// ArgumentException on a repeated key, while assigning through the indexer silently replaces
    /// the earlier row. So the call used to fill them decides whether duplicate keys fail or the
    /// last row wins. Reading a missing key through the indexer throws KeyNotFoundException, while
    /// TryGetValue returns false instead.
    /// </summary>
    Dictionary<long, ActivityDefine> _ActivityByID = new Dictionary<long, ActivityDefine>();
    Dictionary<long, ActivityGroupDefine> _ActivityGroupByID = new Dictionary<long, ActivityGroupDefine>();
    Dictionary<long, AddPowerDefine> _AddPowerByID = new Dictionary<long, AddPowerDefine>();
    /// <summary>
    /// From here the key type changes per table: AnnounceList and Answer use int, while the three
    /// before them use long. A long ID passed to an int-keyed dictionary needs an explicit cast. An
    /// unchecked cast of a value above int.MaxValue wraps around: 2147483648 becomes -2147483648,
    /// which looks up a different key or none.
    /// </summary>
    Dictionary<int, AnnounceListDefine> _AnnounceListByID = new Dictionary<int, AnnounceListDefine>();
    Dictionary<int, AnswerDefine> _AnswerByID = new Dictionary<int, AnswerDefine>();
    Dictionary<long, AruaDefine> _AruaByID = new Dictionary<long, AruaDefine>();
    Dictionary<long, AttackCityDefine> _AttackCityByID = new Dictionary<long, AttackCityDefine>();
    Dictionary<long, AttackCityNewDefine> _AttackCityNewByID = new Dictionary<long, AttackCityNewDefine>();
    Dictionary<long, BattleMapDefine> _BattleMapByID = new Dictionary<long, BattleMapDefine>();
    Dictionary<long, BattleSelectSizeDefine> _BattleSelectSizeByID = new Dictionary<long, BattleSelectSizeDefine>();
    Dictionary<int, CaptureDefine> _CaptureByID = new Dictionary<int, CaptureDefine>();
    Dictionary<int, ChatChannelDefine> _ChatChannelByID = new Dictionary<int, ChatChannelDefine>();
    Dictionary<long, DateActivityDefine> _DateActivityByID = new Dictionary<long, DateActivityDefine>();
    Dictionary<long, DigTreasureDefine> _DigTreasureByID = new Dictionary<long, DigTreasureDefine>();
    Dictionary<int, DungeoDefine> _DungeoByID = new Dictionary<int, DungeoDefine>();
    Dictionary<long, EffectMosterDefine> _EffectMosterByID = new Dictionary<long, EffectMosterDefine>();
    Dictionary<int, EncountDefine> _EncountByID = new Dictionary<int, EncountDefine>();
    Dictionary<long, EquipEffectDefine> _EquipEffectByID = new Dictionary<long, EquipEffectDefine>();
    Dictionary<long, ExchangeItemDefine> _ExchangeItemByID = new Dictionary<long, ExchangeItemDefine>();
    Dictionary<long, ExchangeItemManageDefine> _ExchangeItemManageByID = new Dictionary<long, ExchangeItemManageDefine>();
    Dictionary<int, ExpDefine> _ExpByID = new Dictionary<int, ExpDefine>();
    /// <summary>
    /// The enum key hashes and compares by its underlying integer value. Any integer cast to
    /// guildBuildType is a valid key, even one that matches no declared member, and a lookup with
    /// such a value simply finds nothing. A plain int must be cast to guildBuildType before it can
    /// be used here.
    /// </summary>
    Dictionary<guildBuildType, FamilyDefine> _FamilyBybuildType = new Dictionary<guildBuildType, FamilyDefine>();
    Dictionary<long, FamilyManorDefine> _FamilyManorByID = new Dictionary<long, FamilyManorDefine>();
    Dictionary<long, FamilyShopDefine> _FamilyShopByID = new Dictionary<long, FamilyShopDefine>();
    Dictionary<int, FamilySpriteDefine> _FamilySpriteByID = new Dictionary<int, FamilySpriteDefine>();
    Dictionary<long, FamilyWatchDefine> _FamilyWatchByID = new Dictionary<long, FamilyWatchDefine>();
    Dictionary<long, FixImageDefine> _FixImageByID = new Dictionary<long, FixImageDefine>();
    Dictionary<long, FixWingDefine> _FixWingByID = new Dictionary<long, FixWingDefine>();
    Dictionary<int, FunctionsDefine> _FunctionsByID = new Dictionary<int, FunctionsDefine>();
    Dictionary<int, GroupDefine> _GroupByID = new Dictionary<int, GroupDefine>();
    Dictionary<long, HuiluDefine> _HuiluByID = new Dictionary<long, HuiluDefine>();
    Dictionary<long, ImageEffectDefine> _ImageEffectByID = new Dictionary<long, ImageEffectDefine>();
    /// <summary>
    /// Item, ItemBook and ItemIdChange are keyed by long, but ItemMakeForNew and ItemScript just
    /// after them use int. So one variable cannot serve lookups across all item tables without a
    /// conversion on one side.
    /// </summary>
    Dictionary<long, ItemDefine> _ItemByID = new Dictionary<long, ItemDefine>();
    Dictionary<long, ItemBookDefine> _ItemBookByID = new Dictionary<long, ItemBookDefine>();
    Dictionary<long, ItemIdChangeDefine> _ItemIdChangeByID = new Dictionary<long, ItemIdChangeDefine>();
    Dictionary<int, ItemMakeForNewDefine> _ItemMakeForNewByID = new Dictionary<int, ItemMakeForNewDefine>();
    Dictionary<long, ItemOverlaySetDefine> _ItemOverlaySetByID = new Dictionary<long, ItemOverlaySetDefine>();
    Dictionary<int, ItemScriptDefine> _ItemScriptByID = new Dictionary<int, ItemScriptDefine>();
    Dictionary<long, ItemUpDefine> _ItemUpByID = new Dictionary<long, ItemUpDefine>();
    Dictionary<int, JobDefine> _JobByID = new Dictionary<int, JobDefine>();
    Dictionary<long, KillItemDefine> _KillItemByID = new Dictionary<long, KillItemDefine>();
    Dictionary<long, KillPetDefine> _KillPetByID = new Dictionary<long, KillPetDefine>();
    Dictionary<long, LightEffectDefine> _LightEffectByID = new Dictionary<long, LightEffectDefine>();
    Dictionary<long, LotteryDefine> _LotteryByID = new Dictionary<long, LotteryDefine>();
    Dictionary<int, LotteryRechargeEveryDayDefine> _LotteryRechargeEveryDayByID = new Dictionary<int, LotteryRechargeEveryDayDefine>();
    Dictionary<int, LotterySetDefine> _LotterySetByID = new Dictionary<int, LotterySetDefine>();
    Dictionary<long, LuckyStarDefine> _LuckyStarByID = new Dictionary<long, LuckyStarDefine>();
    Dictionary<long, MMWatchDefine> _MMWatchByID = new Dictionary<long, MMWatchDefine>();
    Dictionary<int, ManorSetDefine> _ManorSetByID = new Dictionary<int, ManorSetDefine>();
    Dictionary<long, MapChangeDefine> _MapChangeByID = new Dictionary<long, MapChangeDefine>();
    Dictionary<int, MapNameDefine> _MapNameByID = new Dictionary<int, MapNameDefine>();
    Dictionary<long, MapNpcTalkDefine> _MapNpcTalkByID = new Dictionary<long, MapNpcTalkDefine>();
    Dictionary<long, MapOffsetDefine> _MapOffsetByID = new Dictionary<long, MapOffsetDefine>();
    Dictionary<long, MapOffsetNewDefine> _MapOffsetNewByID = new Dictionary<long, MapOffsetNewDefine>();
    Dictionary<long, MapRandGroupEnemyDefine> _MapRandGroupEnemyByID = new Dictionary<long, MapRandGroupEnemyDefine>();
    Dictionary<long, MapWarpDefine> _MapWarpByID = new Dictionary<long, MapWarpDefine>();
    /// <summary>
    /// Monster is keyed by long, but every Monster dictionary from MonsterAi through
    /// MonsterTransLevel uses int. Code that reuses one key value across these tables has to
    /// convert it, and a narrowing conversion is subject to the same wrap-around as described
    /// above.
    /// </summary>
    Dictionary<long, MonsterDefine> _MonsterByID = new Dictionary<long, MonsterDefine>();
    Dictionary<int, MonsterAiDefine> _MonsterAiByID = new Dictionary<int, MonsterAiDefine>();
    Dictionary<int, MonsterAttrDefine> _MonsterAttrByID = new Dictionary<int, MonsterAttrDefine>();
    Dictionary<int, MonsterBattleGradeDefine> _MonsterBattleGradeByID = new Dictionary<int, MonsterBattleGradeDefine>();
    Dictionary<int, MonsterDNADefine> _MonsterDNAByID = new Dictionary<int, MonsterDNADefine>();
    Dictionary<int, MonsterEventDefine> _MonsterEventByID = new Dictionary<int, MonsterEventDefine>();
    Dictionary<int, MonsterExpDefine> _MonsterExpByID = new Dictionary<int, MonsterExpDefine>();
    Dictionary<int, MonsterLevelUpDefine> _MonsterLevelUpByID = new Dictionary<int, MonsterLevelUpDefine>();
    Dictionary<int, MonsterTransLevelDefine> _MonsterTransLevelByID = new Dictionary<int, MonsterTransLevelDefine>();
    Dictionary<long, MowangFubenDefine> _MowangFubenByID = new Dictionary<long, MowangFubenDefine>();
    Dictionary<long, MowangFubenSetDefine> _MowangFubenSetByID = new Dictionary<long, MowangFubenSetDefine>();
    Dictionary<int, NetRoadDefine> _NetRoadByID = new Dictionary<int, NetRoadDefine>();
    Dictionary<int, NewItemMakeDefine> _NewItemMakeByID = new Dictionary<int, NewItemMakeDefine>();
    Dictionary<long, NewLanguageDefine> _NewLanguageByID = new Dictionary<long, NewLanguageDefine>();
    Dictionary<long, NewLanguagePublicDefine> _NewLanguagePublicByID = new Dictionary<long, NewLanguagePublicDefine>();
    Dictionary<long, NewReChargeNomalDefine> _NewReChargeNomalByID = new Dictionary<long, NewReChargeNomalDefine>();
    Dictionary<int, NoticeDefine> _NoticeByID = new Dictionary<int, NoticeDefine>();
    Dictionary<long, NpcDefine> _NpcByID = new Dictionary<long, NpcDefine>();
    Dictionary<long, NpcScriptDefine> _NpcScriptByID = new Dictionary<long, NpcScriptDefine>();
    Dictionary<long, NpcTimerFreeSetDefine> _NpcTimerFreeSetByID = new Dictionary<long, NpcTimerFreeSetDefine>();
    Dictionary<long, OneKeyBuyDefine> _OneKeyBuyByID = new Dictionary<long, OneKeyBuyDefine>();
    Dictionary<int, OtherTransferDefine> _OtherTransferByID = new Dictionary<int, OtherTransferDefine>();
    Dictionary<int, ParticleDefine> _ParticleByID = new Dictionary<int, ParticleDefine>();
    Dictionary<long, PartnerDefine> _PartnerByID = new Dictionary<long, PartnerDefine>();
    Dictionary<int, PartnerAttrDefine> _PartnerAttrByID = new Dictionary<int, PartnerAttrDefine>();
    Dictionary<long, PetAttrRandDefine> _PetAttrRandByID = new Dictionary<long, PetAttrRandDefine>();
    Dictionary<int, PetBabyDefine> _PetBabyByID = new Dictionary<int, PetBabyDefine>();
    Dictionary<int, PetDataDefine> _PetDataByID = new Dictionary<int, PetDataDefine>();
    Dictionary<int, PetRankDataDefine> _PetRankDataByID = new Dictionary<int, PetRankDataDefine>();
    Dictionary<int, PetSkinConfigDefine> _PetSkinConfigByID = new Dictionary<int, PetSkinConfigDefine>();
    Dictionary<int, PetSkinNumberDefine> _PetSkinNumberByID = new Dictionary<int, PetSkinNumberDefine>();
    Dictionary<long, PetUpListDefine> _PetUpListByID = new Dictionary<long, PetUpListDefine>();
    Dictionary<long, PrivilegeDefine> _PrivilegeByID = new Dictionary<long, PrivilegeDefine>();
    Dictionary<int, RankDefine> _RankByID = new Dictionary<int, RankDefine>();
    /// <summary>
    /// ReCharge, ReChargeEveryDay and ReChargeGrow are keyed by int, while ReChargeRank, the next
    /// dictionary, uses long. The related tables do not share one key type.
    /// </summary>
    Dictionary<int, ReChargeDefine> _ReChargeByID = new Dictionary<int, ReChargeDefine>();
    Dictionary<int, ReChargeEveryDayDefine> _ReChargeEveryDayByID = new Dictionary<int, ReChargeEveryDayDefine>();
    Dictionary<int, ReChargeGrowDefine> _ReChargeGrowByID = new Dictionary<int, ReChargeGrowDefine>();
    Dictionary<long, ReChargeRankDefine> _ReChargeRankByID = new Dictionary<long, ReChargeRankDefine>();
    Dictionary<long, RemoteSweepingDefine> _RemoteSweepingByID = new Dictionary<long, RemoteSweepingDefine>();
    Dictionary<int, RideDefine> _RideByID = new Dictionary<int, RideDefine>();
    Dictionary<long, RoleBuffDefine> _RoleBuffByID = new Dictionary<long, RoleBuffDefine>();
    Dictionary<long, RoleLevelActivityDefine> _RoleLevelActivityByID = new Dictionary<long, RoleLevelActivityDefine>();
    Dictionary<int, ShopBoothDefine> _ShopBoothByID = new Dictionary<int, ShopBoothDefine>();
    Dictionary<int, ShopBoothGroupDefine> _ShopBoothGroupByID = new Dictionary<int, ShopBoothGroupDefine>();
    Dictionary<int, ShopBoothNameDefine> _ShopBoothNameByID = new Dictionary<int, ShopBoothNameDefine>();
    Dictionary<long, ShopMallDefine> _ShopMallByID = new Dictionary<long, ShopMallDefine>();
    Dictionary<int, ShopMallNameDefine> _ShopMallNameByID = new Dictionary<int, ShopMallNameDefine>();
    Dictionary<long, SkillDefine> _SkillByID = new Dictionary<long, SkillDefine>();
    Dictionary<int, SkillAttrDefine> _SkillAttrByID = new Dictionary<int, SkillAttrDefine>();
    Dictionary<long, SkillBattleDefine> _SkillBattleByID = new Dictionary<long, SkillBattleDefine>();
    Dictionary<long, SkillRelevancyDefine> _SkillRelevancyByID = new Dictionary<long, SkillRelevancyDefine>();
    Dictionary<int, SkillStatusDefine> _SkillStatusByID = new Dictionary<int, SkillStatusDefine>();
    Dictionary<long, SkinDefine> _SkinByID = new Dictionary<long, SkinDefine>();
    Dictionary<int, SpineRoleDefine> _SpineRoleByID = new Dictionary<int, SpineRoleDefine>();
    Dictionary<int, SpineSkinDefine> _SpineSkinByID = new Dictionary<int, SpineSkinDefine>();
    Dictionary<int, SuitDefine> _SuitByID = new Dictionary<int, SuitDefine>();
    Dictionary<int, SystemBuffDefine> _SystemBuffByID = new Dictionary<int, SystemBuffDefine>();
    /// <summary>
    /// Task and TaskExplan both use long keys. A lookup in one with a key read from the other needs
    /// no conversion, unlike the int/long pairs elsewhere in this block.
    /// </summary>
    Dictionary<long, TaskDefine> _TaskByID = new Dictionary<long, TaskDefine>();
    Dictionary<long, TaskExplanDefine> _TaskExplanByID = new Dictionary<long, TaskExplanDefine>();
    Dictionary<int, TeamCountLimitDefine> _TeamCountLimitByID = new Dictionary<int, TeamCountLimitDefine>();
    Dictionary<int, TeamTargetDefine> _TeamTargetByID = new Dictionary<int, TeamTargetDefine>();
    Dictionary<long, TileDefine> _TileByID = new Dictionary<long, TileDefine>();
    Dictionary<long, TradeReChargeDefine> _TradeReChargeByID = new Dictionary<long, TradeReChargeDefine>();
    Dictionary<long, TradeReChargeUrlDefine> _TradeReChargeUrlByID = new Dictionary<long, TradeReChargeUrlDefine>();
    Dictionary<long, TrailDefine> _TrailByID = new Dictionary<long, TrailDefine>();
    Dictionary<int, TransferDefine> _TransferByID = new Dictionary<int, TransferDefine>();
    /// <summary>
    /// Despite the ByID suffix, this dictionary is keyed by string. The default string comparer is
    /// ordinal and case-sensitive, so "Main" and "main" are separate keys. A null key throws
    /// ArgumentNullException on add, on the indexer and on TryGetValue alike, so a null name cannot
    /// be stored or looked up.
    /// </summary>
    Dictionary<string, UiManagerDefine> _UiManagerByID = new Dictionary<string, UiManagerDefine>();
    Dictionary<long, UpStarDefine> _UpStarByID = new Dictionary<long, UpStarDefine>();
    Dictionary<long, VideosDefine> _VideosByID = new Dictionary<long, VideosDefine>();
    Dictionary<long, VipDefine> _VipByID = new Dictionary<long, VipDefine>();
    Dictionary<long, WarOrderDefine> _WarOrderByID = new Dictionary<long, WarOrderDefine>();
    Dictionary<long, WarOrderTaskDefine> _WarOrderTaskByID = new Dictionary<long, WarOrderTaskDefine>();
    Dictionary<long, WeaponSetDefine> _WeaponSetByID = new Dictionary<long, WeaponSetDefine>();
    Dictionary<long, WingDefine> _WingByID = new Dictionary<long, WingDefine>();
    /// <summary>
    /// This closes the dictionary block. Adding a table means adding a list above and, if rows must
    /// be found by key, a dictionary here in the same position, so the two blocks stay aligned.
    /// </summary>
    Dictionary<long, WtaskMarketSetDefine> _WtaskMarketSetByID = new Dictionary<long, WtaskMarketSetDefine>();
};

}
