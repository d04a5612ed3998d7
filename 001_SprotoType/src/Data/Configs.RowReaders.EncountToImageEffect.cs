/*
 * Fills config row objects from a tabtoy DataReader stream. Each static Deserialize overload loops
 * over field tags, matches each tag to one member, reads the value with the typed reader call and
 * stores it, and stops when ReadTag returns -1. Each record type has a lazily created
 * DeserializeHandler property that wraps its overload. Those handlers are passed to ReadStruct
 * when one record nests another, as when ExchangeItemDefine holds requireInfo lists or HuiluDefine
 * holds huiluCost lists. Scalar members are overwritten by each matching tag. List members get one
 * Add per tag, so a repeated field arrives as repeated tags in stream order.
 */
using tabtoy;


namespace Data
{
    public partial class Configs
    {

        //deserialize function
		public static void Deserialize(EncountDefine ins, DataReader reader) {
			// Every case in this file uses the same tag layout: tag / 65536 gives the value kind
			// and tag % 65536 gives the field's position in the record. Kind 1 reads Int32, 2
			// Int64, 5 Float, 6 String, 7 Bool, 8 an enum and 9 a nested struct. For example,
			// 65545 is 1*65536 + 9, so order is an Int32 field at position 9, the tenth field.
			int tag = -1;

			// ReadTag is called once per field, and -1 ends the record. Assigning inside the
			// condition lets one value drive both the exit test and the switch. Fields absent from
			// the stream are not touched, so ins keeps whatever values it had before the call.
			while (-1 != (tag = reader.ReadTag())) {
				// The switch has no default, so a tag not listed in it changes nothing on ins.
				switch (tag) {
				case 65536: //ID
                    ins.ID = reader.ReadInt32();
                    break;

				case 65537: //mapId
                    ins.mapId = reader.ReadInt32();
                    break;

				case 65538: //beginX
                    ins.beginX = reader.ReadInt32();
                    break;

				case 65539: //beginY
                    ins.beginY = reader.ReadInt32();
                    break;

				case 65540: //endX
                    ins.endX = reader.ReadInt32();
                    break;

				case 65541: //endY
                    ins.endY = reader.ReadInt32();
                    break;

				case 65542: //rateMin
                    ins.rateMin = reader.ReadInt32();
                    break;

				case 65543: //rateMax
                    ins.rateMax = reader.ReadInt32();
                    break;

				case 65544: //countMax
                    ins.countMax = reader.ReadInt32();
                    break;

				case 65545: //order
                    ins.order = reader.ReadInt32();
                    break;

				// group1..group10 take positions 10 to 19 (65546 to 65555) and
				// groupRate1..groupRate10 take positions 20 to 29 (65556 to 65565). So groupN and
				// groupRateN always sit 10 positions apart.
				case 65546: //group1
                    ins.group1 = reader.ReadInt32();
                    break;

				case 65547: //group2
                    ins.group2 = reader.ReadInt32();
                    break;

				case 65548: //group3
                    ins.group3 = reader.ReadInt32();
                    break;

				case 65549: //group4
                    ins.group4 = reader.ReadInt32();
                    break;

				case 65550: //group5
                    ins.group5 = reader.ReadInt32();
                    break;

				case 65551: //group6
                    ins.group6 = reader.ReadInt32();
                    break;

				case 65552: //group7
                    ins.group7 = reader.ReadInt32();
                    break;

				case 65553: //group8
                    ins.group8 = reader.ReadInt32();
                    break;

				case 65554: //group9
                    ins.group9 = reader.ReadInt32();
                    break;

				case 65555: //group10
                    ins.group10 = reader.ReadInt32();
                    break;

				case 65556: //groupRate1
                    ins.groupRate1 = reader.ReadInt32();
                    break;

				case 65557: //groupRate2
                    ins.groupRate2 = reader.ReadInt32();
                    break;

				case 65558: //groupRate3
                    ins.groupRate3 = reader.ReadInt32();
                    break;

				case 65559: //groupRate4
                    ins.groupRate4 = reader.ReadInt32();
                    break;

				case 65560: //groupRate5
                    ins.groupRate5 = reader.ReadInt32();
                    break;

				case 65561: //groupRate6
                    ins.groupRate6 = reader.ReadInt32();
                    break;

				case 65562: //groupRate7
                    ins.groupRate7 = reader.ReadInt32();
                    break;

				case 65563: //groupRate8
                    ins.groupRate8 = reader.ReadInt32();
                    break;

				case 65564: //groupRate9
                    ins.groupRate9 = reader.ReadInt32();
                    break;

				case 65565: //groupRate10
                    ins.groupRate10 = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Creates the EquipEffectInfo handler on first access and caches it in
        /// _EquipEffectInfoDeserializeHandler, so later nested reads reuse one delegate instead of
        /// allocating one per record. C# method group conversion binds the delegate to the
        /// Deserialize overload whose first parameter is EquipEffectInfo.
        /// </summary>
        private static DeserializeHandler<EquipEffectInfo> EquipEffectInfoDeserializeHandler{
            get{
               if(_EquipEffectInfoDeserializeHandler == null){
                   _EquipEffectInfoDeserializeHandler = new DeserializeHandler<EquipEffectInfo>(Deserialize);
               }
               return _EquipEffectInfoDeserializeHandler;
           } 
       }
		/// <summary>
		/// Reads the five Int32 fields of an EquipEffectInfo record, at positions 0 to 4.
		/// </summary>
		public static void Deserialize(EquipEffectInfo ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //getId
                    ins.getId = reader.ReadInt32();
                    break;

				case 65537: //hp
                    ins.hp = reader.ReadInt32();
                    break;

				case 65538: //gj
                    ins.gj = reader.ReadInt32();
                    break;

				case 65539: //fy
                    ins.fy = reader.ReadInt32();
                    break;

				case 65540: //mj
                    ins.mj = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Every handler property in this file follows this same pattern: a null check, one
        /// creation, then the cached delegate is returned.
        /// </summary>
        private static DeserializeHandler<EquipEffectDefine> EquipEffectDefineDeserializeHandler{
            get{
               if(_EquipEffectDefineDeserializeHandler == null){
                   _EquipEffectDefineDeserializeHandler = new DeserializeHandler<EquipEffectDefine>(Deserialize);
               }
               return _EquipEffectDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// EquipEffectDefine carries only its ID. Tag 131072 is 2*65536 + 0, an Int64 at position
		/// 0, so it uses ReadInt64, not the ReadInt32 used for EncountDefine's ID.
		/// </summary>
		public static void Deserialize(EquipEffectDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				}
			}
		}
        /// <summary>
        /// requireInfo is the element type of five lists on ExchangeItemDefine, and all five are
        /// filled through this one cached handler.
        /// </summary>
        private static DeserializeHandler<requireInfo> requireInfoDeserializeHandler{
            get{
               if(_requireInfoDeserializeHandler == null){
                   _requireInfoDeserializeHandler = new DeserializeHandler<requireInfo>(Deserialize);
               }
               return _requireInfoDeserializeHandler;
           } 
       }
		/// <summary>
		/// requireInfo mixes value kinds, so the upper half of each tag changes while the position
		/// keeps counting. itemId is 131072 (Int64, position 0), itemNum is 65537 (Int32, position
		/// 1) and petId is 131074 (Int64, position 2).
		/// </summary>
		public static void Deserialize(requireInfo ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //itemId
                    ins.itemId = reader.ReadInt64();
                    break;

				case 65537: //itemNum
                    ins.itemNum = reader.ReadInt32();
                    break;

				case 131074: //petId
                    ins.petId = reader.ReadInt64();
                    break;

				case 65539: //petDna
                    ins.petDna = reader.ReadInt32();
                    break;

				case 65540: //petNum
                    ins.petNum = reader.ReadInt32();
                    break;

				case 65541: //petLevel
                    ins.petLevel = reader.ReadInt32();
                    break;

				case 65542: //petTrans
                    ins.petTrans = reader.ReadInt32();
                    break;

				case 65543: //petImage
                    ins.petImage = reader.ReadInt32();
                    break;

				case 65544: //petPoint
                    ins.petPoint = reader.ReadInt32();
                    break;

				case 65545: //petDataId
                    ins.petDataId = reader.ReadInt32();
                    break;

				case 131082: //lanId
                    ins.lanId = reader.ReadInt64();
                    break;

				case 65547: //roleLimit
                    ins.roleLimit = reader.ReadInt32();
                    break;

				case 65548: //limitCount
                    ins.limitCount = reader.ReadInt32();
                    break;

				case 65549: //day
                    ins.day = reader.ReadInt32();
                    break;

				case 65550: //cdkeyVipNumMin
                    ins.cdkeyVipNumMin = reader.ReadInt32();
                    break;

				case 65551: //cdkeyVipNumMax
                    ins.cdkeyVipNumMax = reader.ReadInt32();
                    break;

				case 65552: //banTrans
                    ins.banTrans = reader.ReadInt32();
                    break;

				case 65553: //vip
                    ins.vip = reader.ReadInt32();
                    break;

				// 524306 is 8*65536 + 18, so currencyType is an enum at position 18. ReadEnum
				// reads it as currencyEnum.
				case 524306: //currencyType
                    ins.currencyType = reader.ReadEnum<currencyEnum>();
                    break;

				case 65555: //currencyValue
                    ins.currencyValue = reader.ReadInt32();
                    break;

				// Kind 7 fields are booleans read with ReadBool: 458772 is 7*65536 + 20, and the
				// next tag, 458773, is position 21.
				case 458772: //canSameImage
                    ins.canSameImage = reader.ReadBool();
                    break;

				case 458773: //isSeletItemIndex
                    ins.isSeletItemIndex = reader.ReadBool();
                    break;

				case 65558: //itemLevel
                    ins.itemLevel = reader.ReadInt32();
                    break;

				case 65559: //addRate
                    ins.addRate = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for ExchangeItemDefine, built the same lazy way.
        /// </summary>
        private static DeserializeHandler<ExchangeItemDefine> ExchangeItemDefineDeserializeHandler{
            get{
               if(_ExchangeItemDefineDeserializeHandler == null){
                   _ExchangeItemDefineDeserializeHandler = new DeserializeHandler<ExchangeItemDefine>(Deserialize);
               }
               return _ExchangeItemDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// Builds an ExchangeItemDefine from scalar IDs plus five requireInfo lists. Each list tag
		/// carries one nested requireInfo, so a list with three entries appears as three tags with
		/// the same number.
		/// </summary>
		public static void Deserialize(ExchangeItemDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				case 131073: //targetId
                    ins.targetId = reader.ReadInt64();
                    break;

				case 131074: //tips
                    ins.tips = reader.ReadInt64();
                    break;

				case 65539: //cdKeyLimit
                    ins.cdKeyLimit = reader.ReadInt32();
                    break;

				case 65540: //targetType
                    ins.targetType = reader.ReadInt32();
                    break;

				// 589829 is 9*65536 + 5, a nested struct at position 5. ReadStruct gets
				// requireInfoDeserializeHandler, so the requireInfo overload above fills the
				// element before it is appended. requireInfos must already be a non-null list on
				// ins, or Add throws a NullReferenceException.
				case 589829: //requireInfos
                    ins.requireInfos.Add(reader.ReadStruct<requireInfo>(requireInfoDeserializeHandler));
                    break;

				case 65542: //rate
                    ins.rate = reader.ReadInt32();
                    break;

				case 589831: //failItem
                    // failItem, requireInfosVip, petScoreInfo and petRateInfo use the same element
                    // type and handler as requireInfos. They differ only in position (7 to 10) and
                    // in which list receives the element.
                    ins.failItem.Add(reader.ReadStruct<requireInfo>(requireInfoDeserializeHandler));
                    break;

				case 589832: //requireInfosVip
                    ins.requireInfosVip.Add(reader.ReadStruct<requireInfo>(requireInfoDeserializeHandler));
                    break;

				case 589833: //petScoreInfo
                    ins.petScoreInfo.Add(reader.ReadStruct<requireInfo>(requireInfoDeserializeHandler));
                    break;

				case 589834: //petRateInfo
                    ins.petRateInfo.Add(reader.ReadStruct<requireInfo>(requireInfoDeserializeHandler));
                    break;

				case 65541: //disable
                    break;
				case 589830: //item
                    break;
				}
			}
		}
        /// <summary>
        /// Cached handler for ExchangeItemManageDefine.
        /// </summary>
        private static DeserializeHandler<ExchangeItemManageDefine> ExchangeItemManageDefineDeserializeHandler{
            get{
               if(_ExchangeItemManageDefineDeserializeHandler == null){
                   _ExchangeItemManageDefineDeserializeHandler = new DeserializeHandler<ExchangeItemManageDefine>(Deserialize);
               }
               return _ExchangeItemManageDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// ExchangeItemManageDefine mixes Int64 IDs, two strings, three Int32 scalars and two Int32
		/// lists.
		/// </summary>
		public static void Deserialize(ExchangeItemManageDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				case 65537: //mainGroupId
                    ins.mainGroupId = reader.ReadInt32();
                    break;

				case 65538: //firstGroupId
                    ins.firstGroupId = reader.ReadInt32();
                    break;

				case 65539: //secGroupId
                    ins.secGroupId = reader.ReadInt32();
                    break;

				// Kind 6 fields are read with ReadString. 393220 is 6*65536 + 4, so nameCn sits at
				// position 4 and nameTn at position 5.
				case 393220: //nameCn
                    ins.nameCn = reader.ReadString();
                    break;

				case 393221: //nameTn
                    ins.nameTn = reader.ReadString();
                    break;

				case 131078: //secGroupLanId
                    ins.secGroupLanId = reader.ReadInt64();
                    break;

				case 131079: //secGroupItemImageId
                    ins.secGroupItemImageId = reader.ReadInt64();
                    break;

				// exchangeId and itemMake are lists of plain Int32 values, and each tag appends
				// one number. The kind-1 tag layout is the same for single and repeated fields;
				// only the Add call tells them apart.
				case 65544: //exchangeId
                    ins.exchangeId.Add(reader.ReadInt32());
                    break;

				case 65545: //itemMake
                    ins.itemMake.Add(reader.ReadInt32());
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for expReward, which ExpDefine uses for its hb list.
        /// </summary>
        private static DeserializeHandler<expReward> expRewardDeserializeHandler{
            get{
               if(_expRewardDeserializeHandler == null){
                   _expRewardDeserializeHandler = new DeserializeHandler<expReward>(Deserialize);
               }
               return _expRewardDeserializeHandler;
           } 
       }
		/// <summary>
		/// Reads the four Int32 amounts of one expReward entry, at positions 0 to 3.
		/// </summary>
		public static void Deserialize(expReward ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //gold
                    ins.gold = reader.ReadInt32();
                    break;

				case 65537: //denar
                    ins.denar = reader.ReadInt32();
                    break;

				case 65538: //lockDenar
                    ins.lockDenar = reader.ReadInt32();
                    break;

				case 65539: //stone
                    ins.stone = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for ExpDefine.
        /// </summary>
        private static DeserializeHandler<ExpDefine> ExpDefineDeserializeHandler{
            get{
               if(_ExpDefineDeserializeHandler == null){
                   _ExpDefineDeserializeHandler = new DeserializeHandler<ExpDefine>(Deserialize);
               }
               return _ExpDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// ExpDefine reads ID and exp as Int32, then appends one expReward for each hb tag.
		/// </summary>
		public static void Deserialize(ExpDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //ID
                    ins.ID = reader.ReadInt32();
                    break;

				case 65537: //exp
                    ins.exp = reader.ReadInt32();
                    break;

				// 589826 is 9*65536 + 2, a nested struct at position 2. The expReward overload
				// decodes it through its cached handler.
				case 589826: //hb
                    ins.hb.Add(reader.ReadStruct<expReward>(expRewardDeserializeHandler));
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FamilyDefine.
        /// </summary>
        private static DeserializeHandler<FamilyDefine> FamilyDefineDeserializeHandler{
            get{
               if(_FamilyDefineDeserializeHandler == null){
                   _FamilyDefineDeserializeHandler = new DeserializeHandler<FamilyDefine>(Deserialize);
               }
               return _FamilyDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// FamilyDefine holds one enum, several Int64 scalars, one Int32 and six Int64 lists.
		/// buildImage, buildDes, needActive, needLevelUpPoint, maxMember and buildTask each grow by
		/// one element per matching tag.
		/// </summary>
		public static void Deserialize(FamilyDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				// 524288 is 8*65536 + 0, so buildType is an enum at position 0, read as
				// guildBuildType.
				case 524288: //buildType
                    ins.buildType = reader.ReadEnum<guildBuildType>();
                    break;

				case 131073: //buildName
                    ins.buildName = reader.ReadInt64();
                    break;

				// Because this appends, running Deserialize again on the same instance adds the
				// elements a second time instead of replacing them.
				case 131074: //buildImage
                    ins.buildImage.Add(reader.ReadInt64());
                    break;

				case 131075: //buildDes
                    ins.buildDes.Add(reader.ReadInt64());
                    break;

				case 65540: //placeActive
                    ins.placeActive = reader.ReadInt32();
                    break;

				case 131077: //npcId
                    ins.npcId = reader.ReadInt64();
                    break;

				case 131078: //needActive
                    ins.needActive.Add(reader.ReadInt64());
                    break;

				case 131079: //needLevelUpPoint
                    ins.needLevelUpPoint.Add(reader.ReadInt64());
                    break;

				case 131080: //maxMember
                    ins.maxMember.Add(reader.ReadInt64());
                    break;

				case 131081: //buildTask
                    ins.buildTask.Add(reader.ReadInt64());
                    break;

				case 65546: //buildTaskCount
                    ins.buildTaskCount = reader.ReadInt32();
                    break;

				case 131083: //buildAttr
                    ins.buildAttr = reader.ReadInt64();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FamilyManorDefine.
        /// </summary>
        private static DeserializeHandler<FamilyManorDefine> FamilyManorDefineDeserializeHandler{
            get{
               if(_FamilyManorDefineDeserializeHandler == null){
                   _FamilyManorDefineDeserializeHandler = new DeserializeHandler<FamilyManorDefine>(Deserialize);
               }
               return _FamilyManorDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// FamilyManorDefine reads three Int64 fields at positions 0 to 2.
		/// </summary>
		public static void Deserialize(FamilyManorDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				case 131073: //name
                    ins.name = reader.ReadInt64();
                    break;

				case 131074: //icon
                    ins.icon = reader.ReadInt64();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FamilyShopDefine.
        /// </summary>
        private static DeserializeHandler<FamilyShopDefine> FamilyShopDefineDeserializeHandler{
            get{
               if(_FamilyShopDefineDeserializeHandler == null){
                   _FamilyShopDefineDeserializeHandler = new DeserializeHandler<FamilyShopDefine>(Deserialize);
               }
               return _FamilyShopDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// Every FamilyShopDefine field is kind 2 and read with ReadInt64. That includes
		/// currencyType, which is stored here as an Int64, not as an enum as in requireInfo.
		/// </summary>
		public static void Deserialize(FamilyShopDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				case 131073: //needLevel
                    ins.needLevel = reader.ReadInt64();
                    break;

				case 131074: //currencyType
                    ins.currencyType = reader.ReadInt64();
                    break;

				case 131075: //currencyValue
                    ins.currencyValue = reader.ReadInt64();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FamilySpriteDefine.
        /// </summary>
        private static DeserializeHandler<FamilySpriteDefine> FamilySpriteDefineDeserializeHandler{
            get{
               if(_FamilySpriteDefineDeserializeHandler == null){
                   _FamilySpriteDefineDeserializeHandler = new DeserializeHandler<FamilySpriteDefine>(Deserialize);
               }
               return _FamilySpriteDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// FamilySpriteDefine's ID is Int32 (65536), while name is Int64 (131073, position 1).
		/// </summary>
		public static void Deserialize(FamilySpriteDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //ID
                    ins.ID = reader.ReadInt32();
                    break;

				case 131073: //name
                    ins.name = reader.ReadInt64();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for menuInfo. FamilyWatchDefine shares it between the single mainMenu and
        /// the subMenu list.
        /// </summary>
        private static DeserializeHandler<menuInfo> menuInfoDeserializeHandler{
            get{
               if(_menuInfoDeserializeHandler == null){
                   _menuInfoDeserializeHandler = new DeserializeHandler<menuInfo>(Deserialize);
               }
               return _menuInfoDeserializeHandler;
           } 
       }
		/// <summary>
		/// menuInfo reads an Int64 name, a funcType enum at position 1 (524289 = 8*65536 + 1) and
		/// an Int64 arg.
		/// </summary>
		public static void Deserialize(menuInfo ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //name
                    ins.name = reader.ReadInt64();
                    break;

				case 524289: //func
                    ins.func = reader.ReadEnum<funcType>();
                    break;

				case 131074: //arg
                    ins.arg = reader.ReadInt64();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FamilyWatchDefine.
        /// </summary>
        private static DeserializeHandler<FamilyWatchDefine> FamilyWatchDefineDeserializeHandler{
            get{
               if(_FamilyWatchDefineDeserializeHandler == null){
                   _FamilyWatchDefineDeserializeHandler = new DeserializeHandler<FamilyWatchDefine>(Deserialize);
               }
               return _FamilyWatchDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// FamilyWatchDefine reads an Int64 ID, one nested menuInfo and a list of further menuInfo
		/// entries.
		/// </summary>
		public static void Deserialize(FamilyWatchDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				// mainMenu is a single nested struct, so the ReadStruct result replaces the field.
				// If the tag appears more than once, only the last menuInfo is kept.
				case 589825: //mainMenu
                    ins.mainMenu = reader.ReadStruct<menuInfo>(menuInfoDeserializeHandler);
                    break;

				// subMenu uses the same handler but appends, so every occurrence is kept in stream
				// order.
				case 589826: //subMenu
                    ins.subMenu.Add(reader.ReadStruct<menuInfo>(menuInfoDeserializeHandler));
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FixImageInfo, the element type of FixImageDefine.fixAttackSound.
        /// </summary>
        private static DeserializeHandler<FixImageInfo> FixImageInfoDeserializeHandler{
            get{
               if(_FixImageInfoDeserializeHandler == null){
                   _FixImageInfoDeserializeHandler = new DeserializeHandler<FixImageInfo>(Deserialize);
               }
               return _FixImageInfoDeserializeHandler;
           } 
       }
		/// <summary>
		/// Reads two Int32 fields, textureId at position 0 and soundId at position 1.
		/// </summary>
		public static void Deserialize(FixImageInfo ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //textureId
                    ins.textureId = reader.ReadInt32();
                    break;

				case 65537: //soundId
                    ins.soundId = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FixImageDefine.
        /// </summary>
        private static DeserializeHandler<FixImageDefine> FixImageDefineDeserializeHandler{
            get{
               if(_FixImageDefineDeserializeHandler == null){
                   _FixImageDefineDeserializeHandler = new DeserializeHandler<FixImageDefine>(Deserialize);
               }
               return _FixImageDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// FixImageDefine reads an Int64 ID, then appends one FixImageInfo for each fixAttackSound
		/// tag (589825 = 9*65536 + 1).
		/// </summary>
		public static void Deserialize(FixImageDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				case 589825: //fixAttackSound
                    ins.fixAttackSound.Add(reader.ReadStruct<FixImageInfo>(FixImageInfoDeserializeHandler));
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FixWingInfo, used for the fixWingPos list.
        /// </summary>
        private static DeserializeHandler<FixWingInfo> FixWingInfoDeserializeHandler{
            get{
               if(_FixWingInfoDeserializeHandler == null){
                   _FixWingInfoDeserializeHandler = new DeserializeHandler<FixWingInfo>(Deserialize);
               }
               return _FixWingInfoDeserializeHandler;
           } 
       }
		/// <summary>
		/// FixWingInfo is the only record in this file with Float fields. x and y are kind 5
		/// (327681 = 5*65536 + 1, and 327682 at position 2) and are read with ReadFloat, while dir
		/// and action stay Int32.
		/// </summary>
		public static void Deserialize(FixWingInfo ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //dir
                    ins.dir = reader.ReadInt32();
                    break;

				case 327681: //x
                    ins.x = reader.ReadFloat();
                    break;

				case 327682: //y
                    ins.y = reader.ReadFloat();
                    break;

				case 65539: //action
                    ins.action = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FixWingDefine.
        /// </summary>
        private static DeserializeHandler<FixWingDefine> FixWingDefineDeserializeHandler{
            get{
               if(_FixWingDefineDeserializeHandler == null){
                   _FixWingDefineDeserializeHandler = new DeserializeHandler<FixWingDefine>(Deserialize);
               }
               return _FixWingDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// FixWingDefine reads an Int64 ID and two Int32 ids. fixWingPos, at position 3, then
		/// collects FixWingInfo entries through the cached handler.
		/// </summary>
		public static void Deserialize(FixWingDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				case 65537: //ImageId
                    ins.ImageId = reader.ReadInt32();
                    break;

				case 65538: //WingId
                    ins.WingId = reader.ReadInt32();
                    break;

				case 589827: //fixWingPos
                    ins.fixWingPos.Add(reader.ReadStruct<FixWingInfo>(FixWingInfoDeserializeHandler));
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for FunctionsDefine.
        /// </summary>
        private static DeserializeHandler<FunctionsDefine> FunctionsDefineDeserializeHandler{
            get{
               if(_FunctionsDefineDeserializeHandler == null){
                   _FunctionsDefineDeserializeHandler = new DeserializeHandler<FunctionsDefine>(Deserialize);
               }
               return _FunctionsDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// startTime and endTime are kept as the raw strings returned by ReadString, and nothing
		/// here parses them. disable is a kind-7 bool at position 6 (458758 = 7*65536 + 6).
		/// </summary>
		public static void Deserialize(FunctionsDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //ID
                    ins.ID = reader.ReadInt32();
                    break;

				case 65537: //level
                    ins.level = reader.ReadInt32();
                    break;

				case 65538: //guideId
                    ins.guideId = reader.ReadInt32();
                    break;

				case 65539: //taskId
                    ins.taskId = reader.ReadInt32();
                    break;

				case 393220: //startTime
                    ins.startTime = reader.ReadString();
                    break;

				case 393221: //endTime
                    ins.endTime = reader.ReadString();
                    break;

				case 458758: //disable
                    ins.disable = reader.ReadBool();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for GroupDefine.
        /// </summary>
        private static DeserializeHandler<GroupDefine> GroupDefineDeserializeHandler{
            get{
               if(_GroupDefineDeserializeHandler == null){
                   _GroupDefineDeserializeHandler = new DeserializeHandler<GroupDefine>(Deserialize);
               }
               return _GroupDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// GroupDefine appends Int64 ids to twelve lists (monsterIds, monsterPetIds and
		/// petId1..petId10) and assigns Int32 values to ID, encountItem, unencountItem and
		/// rate1..rate10.
		/// </summary>
		public static void Deserialize(GroupDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //ID
                    ins.ID = reader.ReadInt32();
                    break;

				case 65537: //encountItem
                    ins.encountItem = reader.ReadInt32();
                    break;

				case 65538: //unencountItem
                    ins.unencountItem = reader.ReadInt32();
                    break;

				case 131075: //monsterIds
                    ins.monsterIds.Add(reader.ReadInt64());
                    break;

				case 131076: //monsterPetIds
                    ins.monsterPetIds.Add(reader.ReadInt64());
                    break;

				case 131077: //petId1
                    ins.petId1.Add(reader.ReadInt64());
                    break;

				case 131078: //petId2
                    ins.petId2.Add(reader.ReadInt64());
                    break;

				case 131079: //petId3
                    ins.petId3.Add(reader.ReadInt64());
                    break;

				case 131080: //petId4
                    ins.petId4.Add(reader.ReadInt64());
                    break;

				case 131081: //petId5
                    ins.petId5.Add(reader.ReadInt64());
                    break;

				case 131082: //petId6
                    ins.petId6.Add(reader.ReadInt64());
                    break;

				case 131083: //petId7
                    ins.petId7.Add(reader.ReadInt64());
                    break;

				case 131084: //petId8
                    ins.petId8.Add(reader.ReadInt64());
                    break;

				case 131085: //petId9
                    ins.petId9.Add(reader.ReadInt64());
                    break;

				case 131086: //petId10
                    ins.petId10.Add(reader.ReadInt64());
                    break;

				// rateN sits at position 14 + N (rate1 at 65551, rate10 at 65560), and petIdN's
				// tag is 131076 + N. So the pet list and rate that share a suffix pair up by N.
				case 65551: //rate1
                    ins.rate1 = reader.ReadInt32();
                    break;

				case 65552: //rate2
                    ins.rate2 = reader.ReadInt32();
                    break;

				case 65553: //rate3
                    ins.rate3 = reader.ReadInt32();
                    break;

				case 65554: //rate4
                    ins.rate4 = reader.ReadInt32();
                    break;

				case 65555: //rate5
                    ins.rate5 = reader.ReadInt32();
                    break;

				case 65556: //rate6
                    ins.rate6 = reader.ReadInt32();
                    break;

				case 65557: //rate7
                    ins.rate7 = reader.ReadInt32();
                    break;

				case 65558: //rate8
                    ins.rate8 = reader.ReadInt32();
                    break;

				case 65559: //rate9
                    ins.rate9 = reader.ReadInt32();
                    break;

				case 65560: //rate10
                    ins.rate10 = reader.ReadInt32();
                    break;

				case 65539: //rate
                    break;
				case 65540: //rateAdd
                    break;
				case 65541: //maxNum
                    break;
				case 65542: //rannum
                    break;
				case 65543: //playerId1
                    break;
				case 65544: //playerId2
                    break;
				case 65545: //playerId3
                    break;
				case 65546: //playerId4
                    break;
				case 65547: //playerId5
                    break;
				case 65548: //playerId6
                    break;
				case 65549: //playerId7
                    break;
				case 65550: //playerId8
                    break;
				}
			}
		}
        /// <summary>
        /// Cached handler for huiluCost. The cost, doubleCost and aruaList lists of HuiluDefine all
        /// use it.
        /// </summary>
        private static DeserializeHandler<huiluCost> huiluCostDeserializeHandler{
            get{
               if(_huiluCostDeserializeHandler == null){
                   _huiluCostDeserializeHandler = new DeserializeHandler<huiluCost>(Deserialize);
               }
               return _huiluCostDeserializeHandler;
           } 
       }
		/// <summary>
		/// huiluCost stores reheatTime as a string and currencyType as huiluCostcurrencyEnum.
		/// itemId is Int64, and every other member is Int32.
		/// </summary>
		public static void Deserialize(huiluCost ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //itemId
                    ins.itemId = reader.ReadInt64();
                    break;

				// 393217 is 6*65536 + 1, so reheatTime is a string at position 1, between the
				// Int64 itemId and the Int32 itemNum.
				case 393217: //reheatTime
                    ins.reheatTime = reader.ReadString();
                    break;

				case 65538: //itemNum
                    ins.itemNum = reader.ReadInt32();
                    break;

				case 65539: //star
                    ins.star = reader.ReadInt32();
                    break;

				case 65540: //times
                    ins.times = reader.ReadInt32();
                    break;

				case 65541: //petId
                    ins.petId = reader.ReadInt32();
                    break;

				case 65542: //trans
                    ins.trans = reader.ReadInt32();
                    break;

				case 65543: //level
                    ins.level = reader.ReadInt32();
                    break;

				case 65544: //score
                    ins.score = reader.ReadInt32();
                    break;

				case 65545: //petDna
                    ins.petDna = reader.ReadInt32();
                    break;

				case 65546: //aruaId
                    ins.aruaId = reader.ReadInt32();
                    break;

				case 65547: //rate
                    ins.rate = reader.ReadInt32();
                    break;

				// 524300 is 8*65536 + 12, an enum at position 12. It is read as
				// huiluCostcurrencyEnum, not as the currencyEnum of requireInfo.
				case 524300: //currencyType
                    ins.currencyType = reader.ReadEnum<huiluCostcurrencyEnum>();
                    break;

				case 65549: //currencyValue
                    ins.currencyValue = reader.ReadInt32();
                    break;

				case 65550: //intEx
                    ins.intEx = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for HuiluDefine.
        /// </summary>
        private static DeserializeHandler<HuiluDefine> HuiluDefineDeserializeHandler{
            get{
               if(_HuiluDefineDeserializeHandler == null){
                   _HuiluDefineDeserializeHandler = new DeserializeHandler<HuiluDefine>(Deserialize);
               }
               return _HuiluDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// HuiluDefine reads an Int64 ID plus three huiluCost lists at positions 1 to 3. Each list
		/// gains one element per tag through the same cached handler.
		/// </summary>
		public static void Deserialize(HuiluDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				case 589825: //cost
                    ins.cost.Add(reader.ReadStruct<huiluCost>(huiluCostDeserializeHandler));
                    break;

				case 589826: //doubleCost
                    ins.doubleCost.Add(reader.ReadStruct<huiluCost>(huiluCostDeserializeHandler));
                    break;

				case 589827: //aruaList
                    ins.aruaList.Add(reader.ReadStruct<huiluCost>(huiluCostDeserializeHandler));
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for ImageEffectDefine.
        /// </summary>
        private static DeserializeHandler<ImageEffectDefine> ImageEffectDefineDeserializeHandler{
            get{
               if(_ImageEffectDefineDeserializeHandler == null){
                   _ImageEffectDefineDeserializeHandler = new DeserializeHandler<ImageEffectDefine>(Deserialize);
               }
               return _ImageEffectDefineDeserializeHandler;
           } 
       }
		/// <summary>
		/// Reads an Int64 ID followed by two Int32 effect ids at positions 1 and 2.
		/// </summary>
		public static void Deserialize(ImageEffectDefine ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 131072: //ID
                    ins.ID = reader.ReadInt64();
                    break;

				case 65537: //bornEffectId
                    ins.bornEffectId = reader.ReadInt32();
                    break;

				case 65538: //bornSelfEffectId
                    ins.bornSelfEffectId = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for itemSkill.
        /// </summary>
        private static DeserializeHandler<itemSkill> itemSkillDeserializeHandler{
            get{
               if(_itemSkillDeserializeHandler == null){
                   _itemSkillDeserializeHandler = new DeserializeHandler<itemSkill>(Deserialize);
               }
               return _itemSkillDeserializeHandler;
           } 
       }
		/// <summary>
		/// Reads four Int32 fields. Here itemId is Int32, unlike the Int64 itemId of requireInfo
		/// and huiluCost.
		/// </summary>
		public static void Deserialize(itemSkill ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //skillId
                    ins.skillId = reader.ReadInt32();
                    break;

				case 65537: //skillLevel
                    ins.skillLevel = reader.ReadInt32();
                    break;

				case 65538: //itemId
                    ins.itemId = reader.ReadInt32();
                    break;

				case 65539: //itemNum
                    ins.itemNum = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for equipLimitInfo.
        /// </summary>
        private static DeserializeHandler<equipLimitInfo> equipLimitInfoDeserializeHandler{
            get{
               if(_equipLimitInfoDeserializeHandler == null){
                   _equipLimitInfoDeserializeHandler = new DeserializeHandler<equipLimitInfo>(Deserialize);
               }
               return _equipLimitInfoDeserializeHandler;
           } 
       }
		/// <summary>
		/// equipLimitInfo reads nine Int32 fields at positions 0 to 8. Its order differs from
		/// EquipEffectInfo: gj is position 4 here but position 2 there, so tags cannot be shared
		/// between the two.
		/// </summary>
		public static void Deserialize(equipLimitInfo ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //gjpoint
                    ins.gjpoint = reader.ReadInt32();
                    break;

				case 65537: //hppoint
                    ins.hppoint = reader.ReadInt32();
                    break;

				case 65538: //mjpoint
                    ins.mjpoint = reader.ReadInt32();
                    break;

				case 65539: //fypoint
                    ins.fypoint = reader.ReadInt32();
                    break;

				case 65540: //gj
                    ins.gj = reader.ReadInt32();
                    break;

				case 65541: //hp
                    ins.hp = reader.ReadInt32();
                    break;

				case 65542: //mj
                    ins.mj = reader.ReadInt32();
                    break;

				case 65543: //fy
                    ins.fy = reader.ReadInt32();
                    break;

				case 65544: //type
                    ins.type = reader.ReadInt32();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for itemljcard.
        /// </summary>
        private static DeserializeHandler<itemljcard> itemljcardDeserializeHandler{
            get{
               if(_itemljcardDeserializeHandler == null){
                   _itemljcardDeserializeHandler = new DeserializeHandler<itemljcard>(Deserialize);
               }
               return _itemljcardDeserializeHandler;
           } 
       }
		/// <summary>
		/// itemljcard reads an Int32 ran at position 0 and a string itemString (393217 = 6*65536 +
		/// 1).
		/// </summary>
		public static void Deserialize(itemljcard ins, DataReader reader) {
			int tag = -1;

			while (-1 != (tag = reader.ReadTag())) {
				switch (tag) {
				case 65536: //ran
                    ins.ran = reader.ReadInt32();
                    break;

				case 393217: //itemString
                    ins.itemString = reader.ReadString();
                    break;

				}
			}
		}
        /// <summary>
        /// Cached handler for petEquipLimitInfo, built the same lazy way. Method group conversion
        /// binds the delegate to the Deserialize overload that takes petEquipLimitInfo.
        /// </summary>
        private static DeserializeHandler<petEquipLimitInfo> petEquipLimitInfoDeserializeHandler{
            get{
               if(_petEquipLimitInfoDeserializeHandler == null){
                   _petEquipLimitInfoDeserializeHandler = new DeserializeHandler<petEquipLimitInfo>(Deserialize);
               }
               return _petEquipLimitInfoDeserializeHandler;
           } 
       }

    }
}
