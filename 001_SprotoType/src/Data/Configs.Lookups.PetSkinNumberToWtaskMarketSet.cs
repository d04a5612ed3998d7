/// <summary>Generator By tabtoy </summary>
namespace Data
{
    using System;

	/// <summary>
	/// Configs Table
	/// </summary>
    public partial class Configs
    {

        /// <summary>
        /// GetPetSkinNumberByID
        /// </summary>
        public PetSkinNumberDefine GetPetSkinNumberByID(int ID, PetSkinNumberDefine def = null)
        {
            // The out variable receives the matching row only when the key is present; on a miss
            // it is left at its default and never returned.
            PetSkinNumberDefine value;
            // Looks ID up in the pet skin number table; a hit returns the stored row at once, with
            // no logging and the def argument ignored.
            if(_PetSkinNumberByID.TryGetValue(ID, out value))
                return value;

            // A null def marks the lookup as required, so a miss is logged as an error; passing
            // any non-null def makes the miss silent.
            if(def == null)
                TableLogger.ErrorLine("GetPetSkinNumberByID failed, ID: {0}", ID);

            // Example: GetPetSkinNumberByID(7) with no row 7 logs "GetPetSkinNumberByID failed,
            // ID: 7" and returns null, while GetPetSkinNumberByID(7, fallback) returns fallback
            // and logs nothing.
            return def;
        }
        /// <summary>
        /// GetPetUpListByID
        /// </summary>
        public PetUpListDefine GetPetUpListByID(long ID, PetUpListDefine def = null)
        {
            PetUpListDefine value;
            // Same lookup-then-fallback pattern as above, but this table is keyed by long, so
            // callers holding an int ID pass it through an implicit widening.
            if(_PetUpListByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetPetUpListByID failed, ID: {0}", ID);

            // On a miss the caller gets def back unchanged, which is null unless one was supplied,
            // so callers that omit def must check for null.
            return def;
        }
        /// <summary>
        /// GetPrivilegeByID
        /// </summary>
        public PrivilegeDefine GetPrivilegeByID(long ID, PrivilegeDefine def = null)
        {
            PrivilegeDefine value;
            // Privilege rows use long keys; a hit returns the row and skips both the null check on
            // def and the logger.
            if(_PrivilegeByID.TryGetValue(ID, out value))
                return value;

            // The error is written only when def is null, so a caller can probe for an optional
            // privilege without producing log noise.
            if(def == null)
                TableLogger.ErrorLine("GetPrivilegeByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetRankByID
        /// </summary>
        public RankDefine GetRankByID(int ID, RankDefine def = null)
        {
            RankDefine value;
            // Rank rows are keyed by int; the lookup is the only work done on a hit.
            if(_RankByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetRankByID failed, ID: {0}", ID);

            // Example: GetRankByID(3, defaultRank) with no row 3 returns defaultRank and writes
            // nothing; GetRankByID(3) returns null after logging.
            return def;
        }
        /// <summary>
        /// GetReChargeByID
        /// </summary>
        public ReChargeDefine GetReChargeByID(int ID, ReChargeDefine def = null)
        {
            ReChargeDefine value;
            // Recharge rows are keyed by int, unlike the long-keyed recharge rank table further
            // down, so the two cannot share an ID variable without a cast.
            if(_ReChargeByID.TryGetValue(ID, out value))
                return value;

            // The message includes the requested ID through the {0} placeholder, which is the only
            // clue in the log about which row was absent.
            if(def == null)
                TableLogger.ErrorLine("GetReChargeByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetReChargeEveryDayByID
        /// </summary>
        public ReChargeEveryDayDefine GetReChargeEveryDayByID(int ID, ReChargeEveryDayDefine def = null)
        {
            ReChargeEveryDayDefine value;
            // Daily recharge lookup by int key; a found row is returned as-is, not copied.
            if(_ReChargeEveryDayByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetReChargeEveryDayByID failed, ID: {0}", ID);

            // Falling through here means the key was absent, whether or not an error was logged
            // above.
            return def;
        }
        /// <summary>
        /// GetReChargeGrowByID
        /// </summary>
        public ReChargeGrowDefine GetReChargeGrowByID(int ID, ReChargeGrowDefine def = null)
        {
            ReChargeGrowDefine value;
            // Recharge grow rows use int keys; the lookup and fallback behave exactly as in the
            // other getters.
            if(_ReChargeGrowByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetReChargeGrowByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetReChargeRankByID
        /// </summary>
        public ReChargeRankDefine GetReChargeRankByID(long ID, ReChargeRankDefine def = null)
        {
            ReChargeRankDefine value;
            // Recharge rank rows are keyed by long, so an int literal passed here widens without
            // loss.
            if(_ReChargeRankByID.TryGetValue(ID, out value))
                return value;

            // A caller that passes a default row is treated as having expected a possible miss,
            // and no error is recorded.
            if(def == null)
                TableLogger.ErrorLine("GetReChargeRankByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetRemoteSweepingByID
        /// </summary>
        public RemoteSweepingDefine GetRemoteSweepingByID(long ID, RemoteSweepingDefine def = null)
        {
            RemoteSweepingDefine value;
            // Remote sweeping rows use long keys; a hit ends the method immediately.
            if(_RemoteSweepingByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetRemoteSweepingByID failed, ID: {0}", ID);

            // Example: GetRemoteSweepingByID(100L) with row 100 present returns that row; with it
            // absent and no def, the result is null after one error line.
            return def;
        }
        /// <summary>
        /// GetRideByID
        /// </summary>
        public RideDefine GetRideByID(int ID, RideDefine def = null)
        {
            RideDefine value;
            // Ride rows are keyed by int.
            if(_RideByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetRideByID failed, ID: {0}", ID);

            // The returned fallback is the very object passed in, so callers sharing one default
            // instance all receive that same object on a miss.
            return def;
        }
        /// <summary>
        /// GetRoleBuffByID
        /// </summary>
        public RoleBuffDefine GetRoleBuffByID(long ID, RoleBuffDefine def = null)
        {
            RoleBuffDefine value;
            // Role buff rows use long keys.
            if(_RoleBuffByID.TryGetValue(ID, out value))
                return value;

            // Logging depends only on def being null, not on ID, so an ID of 0 or a negative ID
            // that is absent is logged like any other.
            if(def == null)
                TableLogger.ErrorLine("GetRoleBuffByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetRoleLevelActivityByID
        /// </summary>
        public RoleLevelActivityDefine GetRoleLevelActivityByID(long ID, RoleLevelActivityDefine def = null)
        {
            RoleLevelActivityDefine value;
            // Role level activity rows use long keys; lookup behaviour matches the rest of the
            // file.
            if(_RoleLevelActivityByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetRoleLevelActivityByID failed, ID: {0}", ID);

            // Null comes back on a miss when def was omitted, which the caller must handle before
            // reading fields.
            return def;
        }
        /// <summary>
        /// GetShopBoothByID
        /// </summary>
        public ShopBoothDefine GetShopBoothByID(int ID, ShopBoothDefine def = null)
        {
            ShopBoothDefine value;
            // Shop booth rows use int keys; three related shop booth tables follow, each with its
            // own separate index.
            if(_ShopBoothByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetShopBoothByID failed, ID: {0}", ID);

            // Each shop booth table is looked up independently, so a booth ID present here says
            // nothing about the group or name tables.
            return def;
        }
        /// <summary>
        /// GetShopBoothGroupByID
        /// </summary>
        public ShopBoothGroupDefine GetShopBoothGroupByID(int ID, ShopBoothGroupDefine def = null)
        {
            ShopBoothGroupDefine value;
            // Shop booth group rows are keyed by int in their own table.
            if(_ShopBoothGroupByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetShopBoothGroupByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetShopBoothNameByID
        /// </summary>
        public ShopBoothNameDefine GetShopBoothNameByID(int ID, ShopBoothNameDefine def = null)
        {
            ShopBoothNameDefine value;
            // Shop booth name rows are keyed by int; a hit returns the row with no side effects.
            if(_ShopBoothNameByID.TryGetValue(ID, out value))
                return value;

            // With def omitted, a missing name row produces "GetShopBoothNameByID failed, ID: n"
            // where n is the requested key.
            if(def == null)
                TableLogger.ErrorLine("GetShopBoothNameByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetShopMallByID
        /// </summary>
        public ShopMallDefine GetShopMallByID(long ID, ShopMallDefine def = null)
        {
            ShopMallDefine value;
            // Shop mall rows are keyed by long, while the shop mall name rows below use int.
            if(_ShopMallByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetShopMallByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetShopMallNameByID
        /// </summary>
        public ShopMallNameDefine GetShopMallNameByID(int ID, ShopMallNameDefine def = null)
        {
            ShopMallNameDefine value;
            // Shop mall name lookup by int key.
            if(_ShopMallNameByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetShopMallNameByID failed, ID: {0}", ID);

            // Returns the supplied default, or null, when the name row is absent.
            return def;
        }
        /// <summary>
        /// GetSkillByID
        /// </summary>
        public SkillDefine GetSkillByID(long ID, SkillDefine def = null)
        {
            SkillDefine value;
            // Skill rows use long keys; four skill-related tables follow, each indexed on its own.
            if(_SkillByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSkillByID failed, ID: {0}", ID);

            // Example: GetSkillByID(5001) with no such skill and no default logs once and returns
            // null; the same call with a default returns the default silently.
            return def;
        }
        /// <summary>
        /// GetSkillAttrByID
        /// </summary>
        public SkillAttrDefine GetSkillAttrByID(int ID, SkillAttrDefine def = null)
        {
            SkillAttrDefine value;
            // Skill attribute rows use int keys, unlike the long-keyed skill table above.
            if(_SkillAttrByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSkillAttrByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetSkillBattleByID
        /// </summary>
        public SkillBattleDefine GetSkillBattleByID(long ID, SkillBattleDefine def = null)
        {
            SkillBattleDefine value;
            // Skill battle rows use long keys.
            if(_SkillBattleByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSkillBattleByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetSkillRelevancyByID
        /// </summary>
        public SkillRelevancyDefine GetSkillRelevancyByID(long ID, SkillRelevancyDefine def = null)
        {
            SkillRelevancyDefine value;
            // Skill relevancy rows use long keys; the method never throws on a missing key, only
            // logs.
            if(_SkillRelevancyByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSkillRelevancyByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetSkillStatusByID
        /// </summary>
        public SkillStatusDefine GetSkillStatusByID(int ID, SkillStatusDefine def = null)
        {
            SkillStatusDefine value;
            // Skill status rows use int keys.
            if(_SkillStatusByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSkillStatusByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetSkinByID
        /// </summary>
        public SkinDefine GetSkinByID(long ID, SkinDefine def = null)
        {
            SkinDefine value;
            // Skin rows use long keys, whereas the spine skin table below uses int.
            if(_SkinByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSkinByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetSpineRoleByID
        /// </summary>
        public SpineRoleDefine GetSpineRoleByID(int ID, SpineRoleDefine def = null)
        {
            SpineRoleDefine value;
            // Spine role rows are keyed by int.
            if(_SpineRoleByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSpineRoleByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetSpineSkinByID
        /// </summary>
        public SpineSkinDefine GetSpineSkinByID(int ID, SpineSkinDefine def = null)
        {
            SpineSkinDefine value;
            // Spine skin rows are keyed by int.
            if(_SpineSkinByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSpineSkinByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetSuitByID
        /// </summary>
        public SuitDefine GetSuitByID(int ID, SuitDefine def = null)
        {
            SuitDefine value;
            // Suit rows are keyed by int; a hit returns immediately.
            if(_SuitByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSuitByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetSystemBuffByID
        /// </summary>
        public SystemBuffDefine GetSystemBuffByID(int ID, SystemBuffDefine def = null)
        {
            SystemBuffDefine value;
            // System buff rows use int keys, while role buff rows above use long.
            if(_SystemBuffByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetSystemBuffByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTaskByID
        /// </summary>
        public TaskDefine GetTaskByID(long ID, TaskDefine def = null)
        {
            TaskDefine value;
            // Task rows use long keys.
            if(_TaskByID.TryGetValue(ID, out value))
                return value;

            // Each call logs at most one line, and only for a miss with no default.
            if(def == null)
                TableLogger.ErrorLine("GetTaskByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTaskExplanByID
        /// </summary>
        public TaskExplanDefine GetTaskExplanByID(long ID, TaskExplanDefine def = null)
        {
            TaskExplanDefine value;
            // Task explanation rows use long keys in a table separate from the task table.
            if(_TaskExplanByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetTaskExplanByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTeamCountLimitByID
        /// </summary>
        public TeamCountLimitDefine GetTeamCountLimitByID(int ID, TeamCountLimitDefine def = null)
        {
            TeamCountLimitDefine value;
            // Team count limit rows are keyed by int.
            if(_TeamCountLimitByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetTeamCountLimitByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTeamTargetByID
        /// </summary>
        public TeamTargetDefine GetTeamTargetByID(int ID, TeamTargetDefine def = null)
        {
            TeamTargetDefine value;
            // Team target rows are keyed by int.
            if(_TeamTargetByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetTeamTargetByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTileByID
        /// </summary>
        public TileDefine GetTileByID(long ID, TileDefine def = null)
        {
            TileDefine value;
            // Tile rows use long keys.
            if(_TileByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetTileByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTradeReChargeByID
        /// </summary>
        public TradeReChargeDefine GetTradeReChargeByID(long ID, TradeReChargeDefine def = null)
        {
            TradeReChargeDefine value;
            // Trade recharge rows use long keys.
            if(_TradeReChargeByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetTradeReChargeByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTradeReChargeUrlByID
        /// </summary>
        public TradeReChargeUrlDefine GetTradeReChargeUrlByID(long ID, TradeReChargeUrlDefine def = null)
        {
            TradeReChargeUrlDefine value;
            // Trade recharge URL rows share the long key type with trade recharge but live in
            // their own table.
            if(_TradeReChargeUrlByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetTradeReChargeUrlByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTrailByID
        /// </summary>
        public TrailDefine GetTrailByID(long ID, TrailDefine def = null)
        {
            TrailDefine value;
            // Trail rows use long keys.
            if(_TrailByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetTrailByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetTransferByID
        /// </summary>
        public TransferDefine GetTransferByID(int ID, TransferDefine def = null)
        {
            TransferDefine value;
            // Transfer rows are keyed by int.
            if(_TransferByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetTransferByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetUiManagerByID
        /// </summary>
        public UiManagerDefine GetUiManagerByID(string ID, UiManagerDefine def = null)
        {
            UiManagerDefine value;
            // The only getter here keyed by string; the lookup compares the whole key, so IDs
            // differing only in case or spacing are separate keys under default string comparison.
            if(_UiManagerByID.TryGetValue(ID, out value))
                return value;

            // The string ID is written into the message as-is, so an empty key shows as nothing
            // after "ID: ".
            if(def == null)
                TableLogger.ErrorLine("GetUiManagerByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetUpStarByID
        /// </summary>
        public UpStarDefine GetUpStarByID(long ID, UpStarDefine def = null)
        {
            UpStarDefine value;
            // Up star rows use long keys.
            if(_UpStarByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetUpStarByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetVideosByID
        /// </summary>
        public VideosDefine GetVideosByID(long ID, VideosDefine def = null)
        {
            VideosDefine value;
            // Video rows use long keys.
            if(_VideosByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetVideosByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetVipByID
        /// </summary>
        public VipDefine GetVipByID(long ID, VipDefine def = null)
        {
            VipDefine value;
            // VIP rows use long keys.
            if(_VipByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetVipByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetWarOrderByID
        /// </summary>
        public WarOrderDefine GetWarOrderByID(long ID, WarOrderDefine def = null)
        {
            WarOrderDefine value;
            // War order rows use long keys; the war order task table below is indexed separately.
            if(_WarOrderByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetWarOrderByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetWarOrderTaskByID
        /// </summary>
        public WarOrderTaskDefine GetWarOrderTaskByID(long ID, WarOrderTaskDefine def = null)
        {
            WarOrderTaskDefine value;
            // War order task rows use long keys.
            if(_WarOrderTaskByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetWarOrderTaskByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetWeaponSetByID
        /// </summary>
        public WeaponSetDefine GetWeaponSetByID(long ID, WeaponSetDefine def = null)
        {
            WeaponSetDefine value;
            // Weapon set rows use long keys.
            if(_WeaponSetByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetWeaponSetByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetWingByID
        /// </summary>
        public WingDefine GetWingByID(long ID, WingDefine def = null)
        {
            WingDefine value;
            // Wing rows use long keys.
            if(_WingByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetWingByID failed, ID: {0}", ID);

            return def;
        }
        /// <summary>
        /// GetWtaskMarketSetByID
        /// </summary>
        public WtaskMarketSetDefine GetWtaskMarketSetByID(long ID, WtaskMarketSetDefine def = null)
        {
            WtaskMarketSetDefine value;
            // Wtask market set rows use long keys; this is the last ByID getter and follows the
            // same hit, log-if-no-default, return-def sequence.
            if(_WtaskMarketSetByID.TryGetValue(ID, out value))
                return value;

            if(def == null)
                TableLogger.ErrorLine("GetWtaskMarketSetByID failed, ID: {0}", ID);

            // Example: GetWtaskMarketSetByID(9, null) and GetWtaskMarketSetByID(9) behave
            // identically, since an explicit null default still triggers the error log.
            return def;
        }
        #region Index Getter

		/// <summary>
		/// Sits in the index getter region but reads no table; it only hands back a value fixed in
		/// the source.
		/// </summary>
		public string GetBuildID()
        {
           // A constant string literal is returned, so every call yields the same value no matter
           // which tables were loaded.
           return "d41d8cd98f00b204e9800998ecf8427e";            
        }

        #endregion


        /// <summary>
        /// GetConfig Index [0]
        /// </summary>
        public ConfigDefine GetConfig()
        {
            // Takes element 0 of Config as the single global config row; unlike the ByID getters
            // there is no default parameter and no logging, so an empty Config is not turned into
            // null here.
            return Config[0];
        }


        #region Deserialize

        /// <summary>
        /// Static property handing out one shared handler that wraps the static Deserialize method
        /// for the Configs type.
        /// </summary>
        static tabtoy.DeserializeHandler<Configs> ConfigsDeserializeHandler
        {
            get
            {
                // The handler is built on first access and cached in the static backing field, so
                // later reads return the same instance instead of allocating a new wrapper each
                // time.
                if (_ConfigsDeserializeHandler == null)
                    _ConfigsDeserializeHandler = new tabtoy.DeserializeHandler<Configs>( Deserialize );

                return _ConfigsDeserializeHandler;
            }
        }

        #endregion

    }

}
