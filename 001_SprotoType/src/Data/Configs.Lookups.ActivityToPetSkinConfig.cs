/*
 * Resolves configuration records from per-table lookup collections. Every method but one is keyed
 * by a numeric ID, and the exception is keyed by a guildBuildType value. Each method calls
 * TryGetValue on its own collection and returns the stored record on a hit. On a miss it returns
 * the caller's fallback, and writes an error line through TableLogger only when no fallback was
 * given, so a non-null default turns a miss into a silent, expected case. The methods only read
 * their collections, share no other state and need no call order among themselves, and a key
 * absent from a collection always takes the miss path.
 */
namespace Data
{
    public partial class Configs
    {
        /// <summary>
        /// Returns the ActivityDefine stored under ID, and a hit ignores def entirely, so a
        /// fallback never overrides a real record. Example: if 1001 is absent,
        /// GetActivityByID(1001) logs the failure with 1001 and returns null, while
        /// GetActivityByID(1001, fallback) returns fallback and logs nothing.
        /// </summary>
        public ActivityDefine GetActivityByID(long ID, ActivityDefine def = null)
        {
            // Receives the record from TryGetValue; on a miss it holds the type's default value
            // and is not returned.
            ActivityDefine v;
            // This single TryGetValue call is the whole search, so the key must match exactly; no
            // neighbouring or default ID is tried.
            if (_ActivityByID.TryGetValue(ID, out v))
            {
                // Returned as stored even when def was supplied; if the collection holds null
                // under this key, null comes back here without any log line.
                return v;
            }
            // A null def means the caller has no fallback, so the miss is reported as a data
            // error; a non-null def skips the report.
            if (def == null)
            {
                // The message carries the method name and the requested ID, so one log line
                // identifies both the table and the key that failed.
                TableLogger.ErrorLine("GetActivityByID failed, ID: {0}", ID);
            }
            // Reached only on a miss; with no fallback this is null, so callers that omit def must
            // check the result before using it.
            return def;
        }
        /// <summary>
        /// Follows the same hit-then-fallback rule as GetActivityByID but reads its own group
        /// collection. Each failing call without a fallback writes its own error line, so a lookup
        /// retried in a loop logs once per iteration.
        /// </summary>
        public ActivityGroupDefine GetActivityGroupByID(long ID, ActivityGroupDefine def = null)
        {
            ActivityGroupDefine v;
            // An activity ID and a group ID are looked up in different collections, so the same
            // number can hit here and miss in GetActivityByID, or the reverse.
            if (_ActivityGroupByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetActivityGroupByID failed, ID: {0}", ID);
            }
            // Example: GetActivityGroupByID(3, null) on a missing key returns null after logging,
            // exactly as if def had been omitted.
            return def;
        }
        /// <summary>
        /// Keyed by long, so an int argument widens implicitly with no change of value; 7 is looked
        /// up as 7L.
        /// </summary>
        public AddPowerDefine GetAddPowerByID(long ID, AddPowerDefine def = null)
        {
            AddPowerDefine v;
            if (_AddPowerByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                // Logged only when def is null, so a caller supplying a placeholder AddPowerDefine
                // hides the miss from the log.
                TableLogger.ErrorLine("GetAddPowerByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int, unlike the long-keyed lookups above. A long ID must be cast by the caller,
        /// and an unchecked cast keeps only the low 32 bits: (int)4294967297L is 1, which would
        /// look up record 1 instead of missing.
        /// </summary>
        public AnnounceListDefine GetAnnounceListByID(int ID, AnnounceListDefine def = null)
        {
            AnnounceListDefine v;
            // The int key goes straight to TryGetValue; no conversion or range check happens
            // inside the method.
            if (_AnnounceListByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetAnnounceListByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; a negative or zero ID is passed through unchanged and misses unless the
        /// collection actually holds that key.
        /// </summary>
        public AnswerDefine GetAnswerByID(int ID, AnswerDefine def = null)
        {
            AnswerDefine v;
            if (_AnswerByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                // The ID is formatted into the message as an int; for example, a miss on 12
                // produces the line naming GetAnswerByID and 12.
                TableLogger.ErrorLine("GetAnswerByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed lookup of the same shape; the hit path returns before def is ever examined.
        /// </summary>
        public AruaDefine GetAruaByID(long ID, AruaDefine def = null)
        {
            AruaDefine v;
            if (_AruaByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetAruaByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Reads a collection separate from the one behind GetAttackCityNewByID, so an ID valid in
        /// one of the two need not resolve in the other.
        /// </summary>
        public AttackCityDefine GetAttackCityByID(long ID, AttackCityDefine def = null)
        {
            AttackCityDefine v;
            if (_AttackCityByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetAttackCityByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// The long key is looked up only in this method's collection; there is no fallback to
        /// GetAttackCityByID when this lookup misses.
        /// </summary>
        public AttackCityNewDefine GetAttackCityNewByID(long ID, AttackCityNewDefine def = null)
        {
            AttackCityNewDefine v;
            if (_AttackCityNewByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetAttackCityNewByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Example: with a BattleMapDefine present under 20, GetBattleMapByID(20, other) returns
        /// the stored map and discards other.
        /// </summary>
        public BattleMapDefine GetBattleMapByID(long ID, BattleMapDefine def = null)
        {
            BattleMapDefine v;
            if (_BattleMapByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetBattleMapByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; the miss path logs only when def is null and returns def in both cases.
        /// </summary>
        public BattleSelectSizeDefine GetBattleSelectSizeByID(long ID, BattleSelectSizeDefine def = null)
        {
            BattleSelectSizeDefine v;
            if (_BattleSelectSizeByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetBattleSelectSizeByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; callers holding a long ID must narrow it themselves, with the truncation
        /// that narrowing brings.
        /// </summary>
        public CaptureDefine GetCaptureByID(int ID, CaptureDefine def = null)
        {
            CaptureDefine v;
            if (_CaptureByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetCaptureByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int. A miss without a fallback yields null, so code that dereferences the
        /// result directly fails on any channel ID not in the collection.
        /// </summary>
        public ChatChannelDefine GetChatChannelByID(int ID, ChatChannelDefine def = null)
        {
            ChatChannelDefine v;
            if (_ChatChannelByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetChatChannelByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; a lookup made before the collection holds the key takes the miss path
        /// exactly like an unknown ID.
        /// </summary>
        public DateActivityDefine GetDateActivityByID(long ID, DateActivityDefine def = null)
        {
            DateActivityDefine v;
            if (_DateActivityByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetDateActivityByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// A supplied def is returned as-is on a miss; the method does not copy or adjust it, so
        /// the caller receives its own object back.
        /// </summary>
        public DigTreasureDefine GetDigTreasureByID(long ID, DigTreasureDefine def = null)
        {
            DigTreasureDefine v;
            if (_DigTreasureByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetDigTreasureByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; the log line on a miss names GetDungeoByID and the requested number.
        /// </summary>
        public DungeoDefine GetDungeoByID(int ID, DungeoDefine def = null)
        {
            DungeoDefine v;
            if (_DungeoByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetDungeoByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed lookup; def is consulted only after TryGetValue reports false.
        /// </summary>
        public EffectMosterDefine GetEffectMosterByID(long ID, EffectMosterDefine def = null)
        {
            EffectMosterDefine v;
            if (_EffectMosterByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetEffectMosterByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; a zero ID is an ordinary key here and misses unless the collection has an
        /// entry for 0.
        /// </summary>
        public EncountDefine GetEncountByID(int ID, EncountDefine def = null)
        {
            EncountDefine v;
            if (_EncountByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetEncountByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; a found record wins even when def is also non-null.
        /// </summary>
        public EquipEffectDefine GetEquipEffectByID(long ID, EquipEffectDefine def = null)
        {
            EquipEffectDefine v;
            if (_EquipEffectByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetEquipEffectByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Reads a collection separate from the one behind GetExchangeItemManageByID, so the two
        /// methods can disagree about whether an ID exists.
        /// </summary>
        public ExchangeItemDefine GetExchangeItemByID(long ID, ExchangeItemDefine def = null)
        {
            ExchangeItemDefine v;
            if (_ExchangeItemByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetExchangeItemByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; on a miss with def == null the caller gets null plus one error line naming
        /// GetExchangeItemManageByID.
        /// </summary>
        public ExchangeItemManageDefine GetExchangeItemManageByID(long ID, ExchangeItemManageDefine def = null)
        {
            ExchangeItemManageDefine v;
            if (_ExchangeItemManageByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetExchangeItemManageByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int. Example: if levels 1 to 100 are present, GetExpByID(101) logs and returns
        /// null, and GetExpByID(101, last) returns last without logging.
        /// </summary>
        public ExpDefine GetExpByID(int ID, ExpDefine def = null)
        {
            ExpDefine v;
            if (_ExpByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetExpByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// The only lookup here keyed by a guildBuildType value instead of a number. An enum value
        /// with no entry, including one cast from a number the collection does not hold, takes the
        /// miss path.
        /// </summary>
        public FamilyDefine GetFamilyBybuildType(guildBuildType buildType, FamilyDefine def = null)
        {
            FamilyDefine v;
            // TryGetValue matches on the enum value itself, so each guildBuildType value resolves
            // to at most one FamilyDefine.
            if (_FamilyBybuildType.TryGetValue(buildType, out v))
            {
                return v;
            }
            if (def == null)
            {
                // Labels the key as buildType instead of ID, so failures from this lookup are
                // distinguishable in the log from the numeric ones.
                TableLogger.ErrorLine("GetFamilyBybuildType failed, buildType: {0}", buildType);
            }
            // On a miss without a fallback the caller gets null for that build type and must
            // handle it.
            return def;
        }
        /// <summary>
        /// Long-keyed lookup with the usual rule: stored record on a hit, def on a miss, logging
        /// only when def is null.
        /// </summary>
        public FamilyManorDefine GetFamilyManorByID(long ID, FamilyManorDefine def = null)
        {
            FamilyManorDefine v;
            if (_FamilyManorByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetFamilyManorByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; passing a shared default FamilyShopDefine makes every unknown ID return that
        /// same object silently.
        /// </summary>
        public FamilyShopDefine GetFamilyShopByID(long ID, FamilyShopDefine def = null)
        {
            FamilyShopDefine v;
            if (_FamilyShopByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetFamilyShopByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; a long ID narrowed by the caller could land on a different record instead
        /// of missing.
        /// </summary>
        public FamilySpriteDefine GetFamilySpriteByID(int ID, FamilySpriteDefine def = null)
        {
            FamilySpriteDefine v;
            if (_FamilySpriteByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetFamilySpriteByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; no state changes on either path, so repeated calls with the same ID give the
        /// same result while the collection is unchanged.
        /// </summary>
        public FamilyWatchDefine GetFamilyWatchByID(long ID, FamilyWatchDefine def = null)
        {
            FamilyWatchDefine v;
            if (_FamilyWatchByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetFamilyWatchByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Reads only its own collection; an ID valid in GetFixWingByID or GetImageEffectByID is
        /// not found here unless this collection also holds it.
        /// </summary>
        public FixImageDefine GetFixImageByID(long ID, FixImageDefine def = null)
        {
            FixImageDefine v;
            if (_FixImageByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetFixImageByID failed, ID: {0}", ID);
            }
            return def;
        }
        public FixWingDefine GetFixWingByID(long ID, FixWingDefine def = null)
        {
            FixWingDefine v;
            if (_FixWingByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetFixWingByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; the failure line names GetFunctionsByID and the number requested.
        /// </summary>
        public FunctionsDefine GetFunctionsByID(int ID, FunctionsDefine def = null)
        {
            FunctionsDefine v;
            if (_FunctionsByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetFunctionsByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; a miss with def == null returns null after logging once for this call.
        /// </summary>
        public GroupDefine GetGroupByID(int ID, GroupDefine def = null)
        {
            GroupDefine v;
            if (_GroupByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetGroupByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed lookup of the common shape; def has no effect when the key is present.
        /// </summary>
        public HuiluDefine GetHuiluByID(long ID, HuiluDefine def = null)
        {
            HuiluDefine v;
            if (_HuiluByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetHuiluByID failed, ID: {0}", ID);
            }
            return def;
        }
        public ImageEffectDefine GetImageEffectByID(long ID, ImageEffectDefine def = null)
        {
            ImageEffectDefine v;
            if (_ImageEffectByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetImageEffectByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Example: GetItemByID(42, placeholder) on a collection lacking 42 returns placeholder and
        /// writes nothing, which is how to probe for an optional record without producing an error
        /// line.
        /// </summary>
        public ItemDefine GetItemByID(long ID, ItemDefine def = null)
        {
            ItemDefine v;
            if (_ItemByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetItemByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; independent of the collection behind GetItemByID, so an item ID need not
        /// have a matching entry here.
        /// </summary>
        public ItemBookDefine GetItemBookByID(long ID, ItemBookDefine def = null)
        {
            ItemBookDefine v;
            if (_ItemBookByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetItemBookByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// The returned record comes straight from the collection; no change of ID is applied by
        /// this method itself.
        /// </summary>
        public ItemIdChangeDefine GetItemIdChangeByID(long ID, ItemIdChangeDefine def = null)
        {
            ItemIdChangeDefine v;
            if (_ItemIdChangeByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetItemIdChangeByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int, whereas GetNewItemMakeByID below is also int-keyed but reads a different
        /// collection.
        /// </summary>
        public ItemMakeForNewDefine GetItemMakeForNewByID(int ID, ItemMakeForNewDefine def = null)
        {
            ItemMakeForNewDefine v;
            if (_ItemMakeForNewByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetItemMakeForNewByID failed, ID: {0}", ID);
            }
            return def;
        }
        public ItemOverlaySetDefine GetItemOverlaySetByID(long ID, ItemOverlaySetDefine def = null)
        {
            ItemOverlaySetDefine v;
            if (_ItemOverlaySetByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetItemOverlaySetByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; unknown script IDs return def, or null with a log line when def is
        /// omitted.
        /// </summary>
        public ItemScriptDefine GetItemScriptByID(int ID, ItemScriptDefine def = null)
        {
            ItemScriptDefine v;
            if (_ItemScriptByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetItemScriptByID failed, ID: {0}", ID);
            }
            return def;
        }
        public ItemUpDefine GetItemUpByID(long ID, ItemUpDefine def = null)
        {
            ItemUpDefine v;
            if (_ItemUpByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetItemUpByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; a narrowed long ID could select the wrong record instead of missing, as in
        /// the other int-keyed lookups.
        /// </summary>
        public JobDefine GetJobByID(int ID, JobDefine def = null)
        {
            JobDefine v;
            if (_JobByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetJobByID failed, ID: {0}", ID);
            }
            return def;
        }
        public KillItemDefine GetKillItemByID(long ID, KillItemDefine def = null)
        {
            KillItemDefine v;
            if (_KillItemByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetKillItemByID failed, ID: {0}", ID);
            }
            return def;
        }
        public KillPetDefine GetKillPetByID(long ID, KillPetDefine def = null)
        {
            KillPetDefine v;
            if (_KillPetByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetKillPetByID failed, ID: {0}", ID);
            }
            return def;
        }
        public LightEffectDefine GetLightEffectByID(long ID, LightEffectDefine def = null)
        {
            LightEffectDefine v;
            if (_LightEffectByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetLightEffectByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; reads a collection distinct from those behind GetLotterySetByID and
        /// GetLotteryRechargeEveryDayByID, which are int-keyed.
        /// </summary>
        public LotteryDefine GetLotteryByID(long ID, LotteryDefine def = null)
        {
            LotteryDefine v;
            if (_LotteryByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetLotteryByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; a miss without def logs this method's name with the ID and returns null.
        /// </summary>
        public LotteryRechargeEveryDayDefine GetLotteryRechargeEveryDayByID(int ID, LotteryRechargeEveryDayDefine def = null)
        {
            LotteryRechargeEveryDayDefine v;
            if (_LotteryRechargeEveryDayByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetLotteryRechargeEveryDayByID failed, ID: {0}", ID);
            }
            return def;
        }
        public LotterySetDefine GetLotterySetByID(int ID, LotterySetDefine def = null)
        {
            LotterySetDefine v;
            if (_LotterySetByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetLotterySetByID failed, ID: {0}", ID);
            }
            return def;
        }
        public LuckyStarDefine GetLuckyStarByID(long ID, LuckyStarDefine def = null)
        {
            LuckyStarDefine v;
            if (_LuckyStarByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetLuckyStarByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed lookup; the hit path returns immediately and never reaches the logging
        /// branch.
        /// </summary>
        public MMWatchDefine GetMMWatchByID(long ID, MMWatchDefine def = null)
        {
            MMWatchDefine v;
            if (_MMWatchByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMMWatchByID failed, ID: {0}", ID);
            }
            return def;
        }
        public ManorSetDefine GetManorSetByID(int ID, ManorSetDefine def = null)
        {
            ManorSetDefine v;
            if (_ManorSetByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetManorSetByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MapChangeDefine GetMapChangeByID(long ID, MapChangeDefine def = null)
        {
            MapChangeDefine v;
            if (_MapChangeByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMapChangeByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MapNameDefine GetMapNameByID(int ID, MapNameDefine def = null)
        {
            MapNameDefine v;
            if (_MapNameByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMapNameByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MapNpcTalkDefine GetMapNpcTalkByID(long ID, MapNpcTalkDefine def = null)
        {
            MapNpcTalkDefine v;
            if (_MapNpcTalkByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMapNpcTalkByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Reads a collection separate from the one behind GetMapOffsetNewByID; there is no
        /// automatic fall-through between the two.
        /// </summary>
        public MapOffsetDefine GetMapOffsetByID(long ID, MapOffsetDefine def = null)
        {
            MapOffsetDefine v;
            if (_MapOffsetByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMapOffsetByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; a miss here returns def even if GetMapOffsetByID would hold the same ID.
        /// </summary>
        public MapOffsetNewDefine GetMapOffsetNewByID(long ID, MapOffsetNewDefine def = null)
        {
            MapOffsetNewDefine v;
            if (_MapOffsetNewByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMapOffsetNewByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MapRandGroupEnemyDefine GetMapRandGroupEnemyByID(long ID, MapRandGroupEnemyDefine def = null)
        {
            MapRandGroupEnemyDefine v;
            if (_MapRandGroupEnemyByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMapRandGroupEnemyByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MapWarpDefine GetMapWarpByID(long ID, MapWarpDefine def = null)
        {
            MapWarpDefine v;
            if (_MapWarpByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMapWarpByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed, while the related monster lookups that follow are int-keyed, so a long
        /// monster ID cannot be passed to them without an explicit cast.
        /// </summary>
        public MonsterDefine GetMonsterByID(long ID, MonsterDefine def = null)
        {
            MonsterDefine v;
            if (_MonsterByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; a miss with def == null yields null and one error line naming
        /// GetMonsterAiByID.
        /// </summary>
        public MonsterAiDefine GetMonsterAiByID(int ID, MonsterAiDefine def = null)
        {
            MonsterAiDefine v;
            if (_MonsterAiByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterAiByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MonsterAttrDefine GetMonsterAttrByID(int ID, MonsterAttrDefine def = null)
        {
            MonsterAttrDefine v;
            if (_MonsterAttrByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterAttrByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MonsterBattleGradeDefine GetMonsterBattleGradeByID(int ID, MonsterBattleGradeDefine def = null)
        {
            MonsterBattleGradeDefine v;
            if (_MonsterBattleGradeByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterBattleGradeByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MonsterDNADefine GetMonsterDNAByID(int ID, MonsterDNADefine def = null)
        {
            MonsterDNADefine v;
            if (_MonsterDNAByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterDNAByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MonsterEventDefine GetMonsterEventByID(int ID, MonsterEventDefine def = null)
        {
            MonsterEventDefine v;
            if (_MonsterEventByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterEventByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int. Example: GetMonsterExpByID(50) with no entry for 50 logs the miss and
        /// returns null.
        /// </summary>
        public MonsterExpDefine GetMonsterExpByID(int ID, MonsterExpDefine def = null)
        {
            MonsterExpDefine v;
            if (_MonsterExpByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterExpByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MonsterLevelUpDefine GetMonsterLevelUpByID(int ID, MonsterLevelUpDefine def = null)
        {
            MonsterLevelUpDefine v;
            if (_MonsterLevelUpByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterLevelUpByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MonsterTransLevelDefine GetMonsterTransLevelByID(int ID, MonsterTransLevelDefine def = null)
        {
            MonsterTransLevelDefine v;
            if (_MonsterTransLevelByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMonsterTransLevelByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; reads a collection separate from the one behind GetMowangFubenSetByID.
        /// </summary>
        public MowangFubenDefine GetMowangFubenByID(long ID, MowangFubenDefine def = null)
        {
            MowangFubenDefine v;
            if (_MowangFubenByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMowangFubenByID failed, ID: {0}", ID);
            }
            return def;
        }
        public MowangFubenSetDefine GetMowangFubenSetByID(long ID, MowangFubenSetDefine def = null)
        {
            MowangFubenSetDefine v;
            if (_MowangFubenSetByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetMowangFubenSetByID failed, ID: {0}", ID);
            }
            return def;
        }
        public NetRoadDefine GetNetRoadByID(int ID, NetRoadDefine def = null)
        {
            NetRoadDefine v;
            if (_NetRoadByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNetRoadByID failed, ID: {0}", ID);
            }
            return def;
        }
        public NewItemMakeDefine GetNewItemMakeByID(int ID, NewItemMakeDefine def = null)
        {
            NewItemMakeDefine v;
            if (_NewItemMakeByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNewItemMakeByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Reads a collection separate from the one behind GetNewLanguagePublicByID, so a text ID
        /// present in one is not found through the other.
        /// </summary>
        public NewLanguageDefine GetNewLanguageByID(long ID, NewLanguageDefine def = null)
        {
            NewLanguageDefine v;
            if (_NewLanguageByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNewLanguageByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; on a miss the caller's def, if any, is returned without a log line.
        /// </summary>
        public NewLanguagePublicDefine GetNewLanguagePublicByID(long ID, NewLanguagePublicDefine def = null)
        {
            NewLanguagePublicDefine v;
            if (_NewLanguagePublicByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNewLanguagePublicByID failed, ID: {0}", ID);
            }
            return def;
        }
        public NewReChargeNomalDefine GetNewReChargeNomalByID(long ID, NewReChargeNomalDefine def = null)
        {
            NewReChargeNomalDefine v;
            if (_NewReChargeNomalByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNewReChargeNomalByID failed, ID: {0}", ID);
            }
            return def;
        }
        public NoticeDefine GetNoticeByID(int ID, NoticeDefine def = null)
        {
            NoticeDefine v;
            if (_NoticeByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNoticeByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed; a null result is possible only on a miss without def, or when null is stored
        /// under the key.
        /// </summary>
        public NpcDefine GetNpcByID(long ID, NpcDefine def = null)
        {
            NpcDefine v;
            if (_NpcByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNpcByID failed, ID: {0}", ID);
            }
            return def;
        }
        public NpcScriptDefine GetNpcScriptByID(long ID, NpcScriptDefine def = null)
        {
            NpcScriptDefine v;
            if (_NpcScriptByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNpcScriptByID failed, ID: {0}", ID);
            }
            return def;
        }
        public NpcTimerFreeSetDefine GetNpcTimerFreeSetByID(long ID, NpcTimerFreeSetDefine def = null)
        {
            NpcTimerFreeSetDefine v;
            if (_NpcTimerFreeSetByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetNpcTimerFreeSetByID failed, ID: {0}", ID);
            }
            return def;
        }
        public OneKeyBuyDefine GetOneKeyBuyByID(long ID, OneKeyBuyDefine def = null)
        {
            OneKeyBuyDefine v;
            if (_OneKeyBuyByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetOneKeyBuyByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; narrowing a long ID before the call keeps only its low 32 bits.
        /// </summary>
        public OtherTransferDefine GetOtherTransferByID(int ID, OtherTransferDefine def = null)
        {
            OtherTransferDefine v;
            if (_OtherTransferByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetOtherTransferByID failed, ID: {0}", ID);
            }
            return def;
        }
        public ParticleDefine GetParticleByID(int ID, ParticleDefine def = null)
        {
            ParticleDefine v;
            if (_ParticleByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetParticleByID failed, ID: {0}", ID);
            }
            return def;
        }
        public PartnerDefine GetPartnerByID(long ID, PartnerDefine def = null)
        {
            PartnerDefine v;
            if (_PartnerByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetPartnerByID failed, ID: {0}", ID);
            }
            return def;
        }
        public PartnerAttrDefine GetPartnerAttrByID(int ID, PartnerAttrDefine def = null)
        {
            PartnerAttrDefine v;
            if (_PartnerAttrByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetPartnerAttrByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Long-keyed lookup of the same shape; no other collection is consulted on a miss.
        /// </summary>
        public PetAttrRandDefine GetPetAttrRandByID(long ID, PetAttrRandDefine def = null)
        {
            PetAttrRandDefine v;
            if (_PetAttrRandByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetPetAttrRandByID failed, ID: {0}", ID);
            }
            return def;
        }
        public PetBabyDefine GetPetBabyByID(int ID, PetBabyDefine def = null)
        {
            PetBabyDefine v;
            if (_PetBabyByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetPetBabyByID failed, ID: {0}", ID);
            }
            return def;
        }
        public PetDataDefine GetPetDataByID(int ID, PetDataDefine def = null)
        {
            PetDataDefine v;
            if (_PetDataByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetPetDataByID failed, ID: {0}", ID);
            }
            return def;
        }
        public PetRankDataDefine GetPetRankDataByID(int ID, PetRankDataDefine def = null)
        {
            PetRankDataDefine v;
            if (_PetRankDataByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                TableLogger.ErrorLine("GetPetRankDataByID failed, ID: {0}", ID);
            }
            return def;
        }
        /// <summary>
        /// Keyed by int; like the other lookups, a hit returns the stored PetSkinConfigDefine and
        /// ignores def.
        /// </summary>
        public PetSkinConfigDefine GetPetSkinConfigByID(int ID, PetSkinConfigDefine def = null)
        {
            PetSkinConfigDefine v;
            if (_PetSkinConfigByID.TryGetValue(ID, out v))
            {
                return v;
            }
            if (def == null)
            {
                // Logged only for a miss with no fallback; the line names GetPetSkinConfigByID and
                // the ID.
                TableLogger.ErrorLine("GetPetSkinConfigByID failed, ID: {0}", ID);
            }
            // Returns the caller's fallback unchanged, or null when none was passed.
            return def;
        }
    }
}
