/*
 * Fills the config row types of Data.Configs from a tabtoy DataReader, with one Deserialize
 * overload per record type. Each overload pulls tags until ReadTag yields -1. For each tag it
 * reads one value and stores it in the matching field of ins. A scalar field is overwritten, and a
 * list field gets the value appended. In every case shown, the tag's upper 16 bits pair with one
 * reader call: 0x0001 Int32, 0x0002 Int64, 0x0005 float, 0x0006 string, 0x0007 bool, 0x0008 enum
 * and 0x0009 nested record. The lower 16 bits number the field. Rows that nest other records pass
 * a cached handler delegate to ReadStruct, so the inner overload runs on the same reader inside
 * the outer loop.
 */
using tabtoy;

namespace Data
{
    public partial class Configs
    {
        /// <summary>
        /// Lazily cached handler for TileSkillInfo records. TileDefine passes it to ReadStruct for
        /// every tileSkill entry, so one delegate instance is reused for all nested reads instead
        /// of a new one being built per row.
        /// </summary>
        static DeserializeHandler<TileSkillInfo> TileSkillInfoDeserializeHandler
        {
            get
            {
                // The assignment converts the Deserialize method group, and the compiler picks the
                // TileSkillInfo overload because it matches the delegate's type argument. Later
                // calls find the field set and return the same cached delegate.
                if (_TileSkillInfoDeserializeHandler == null)
                    _TileSkillInfoDeserializeHandler = Deserialize;
                return _TileSkillInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(TileSkillInfo ins, DataReader reader)
        { 
            int tag = -1;
            // Reads tags until ReadTag returns -1, which ends this record. The starting -1 in tag
            // is always overwritten before the switch sees it. A tag with no case reads nothing in
            // this method. If the first tag is already -1, skillId and skillLevel keep whatever
            // ins held.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // skill_id
                    case 0x00010000:
                        // Example: 0x00010000 splits into type 0x0001, read with ReadInt32, and
                        // field 0. 0x00010001 is the same type at field 1, so it goes to
                        // skillLevel. If a tag appears twice, the later value overwrites the
                        // earlier one.
                        ins.skillId = reader.ReadInt32();
                    break;
                    // skill_level
                    case 0x00010001:
                        ins.skillLevel = reader.ReadInt32();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for TileDefine rows, built on first access by the same null check and
        /// method-group conversion as the other handler properties.
        /// </summary>
        static DeserializeHandler<TileDefine> TileDefineDeserializeHandler
        {
            get
            {
                if (_TileDefineDeserializeHandler == null)
                    _TileDefineDeserializeHandler = Deserialize;
                return _TileDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(TileDefine ins, DataReader reader)
        { 
            int tag = -1;
            // Each pass handles exactly one tagged value, so fields may arrive in any order.
            // Fields never seen before the -1 tag keep the value ins already had.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // ID
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // name
                    case 0x00020001:
                        ins.name = reader.ReadInt64();
                    break;
                    // des
                    case 0x00020002:
                        ins.des = reader.ReadInt64();
                    break;
                    // useMask
                    case 0x00070003:
                        // Type half 0x0007 pairs with ReadBool here, so 0x00070003 is a bool at
                        // field 3 and 0x00070004 a bool at field 4.
                        ins.useMask = reader.ReadBool();
                    break;
                    // isShow
                    case 0x00070004:
                        ins.isShow = reader.ReadBool();
                    break;
                    // animaId
                    case 0x00020005:
                        ins.animaId = reader.ReadInt64();
                    break;
                    // animaName
                    case 0x00060006:
                        // Type half 0x0006 pairs with ReadString, and field 6 lands in animaName.
                        ins.animaName = reader.ReadString();
                    break;
                    // attrId
                    case 0x00020007:
                        ins.attrId = reader.ReadInt64();
                    break;
                    // iconId
                    case 0x00020008:
                        ins.iconId = reader.ReadInt64();
                    break;
                    // tileSkill
                    case 0x00090009:
                        // Type half 0x0009 marks a nested record. The TileSkillInfo handler is
                        // passed to ReadStruct and the result is appended, so each repeated
                        // 0x00090009 tag adds one entry in stream order. Add requires tileSkill to
                        // be non-null on ins before this runs.
                        ins.tileSkill.Add(reader.ReadStruct<TileSkillInfo>(TileSkillInfoDeserializeHandler));
                    break;
                    // offsetX
                    case 0x0005000a:
                        // Type half 0x0005 pairs with ReadFloat. For 0x0005000a the low half is
                        // 0x000a, field 10, which is offsetX. 0x0005000b is field 11, which is
                        // offsetY.
                        ins.offsetX = reader.ReadFloat();
                    break;
                    // offsetY
                    case 0x0005000b:
                        ins.offsetY = reader.ReadFloat();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler used by TradeReChargeDefine for three separate lists: tRidGet,
        /// extraReward and reward.
        /// </summary>
        static DeserializeHandler<rechargeReward> rechargeRewardDeserializeHandler
        {
            get
            {
                if (_rechargeRewardDeserializeHandler == null)
                    _rechargeRewardDeserializeHandler = Deserialize;
                return _rechargeRewardDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(rechargeReward ins, DataReader reader)
        { 
            int tag = -1;
            // Same tag loop as the other overloads. The fields here mix ReadInt32 and ReadInt64
            // exactly as each tag's type half dictates.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // itemId
                    case 0x00010000:
                        ins.itemId = reader.ReadInt32();
                    break;
                    // itemNum
                    case 0x00010001:
                        ins.itemNum = reader.ReadInt32();
                    break;
                    // pet_id
                    case 0x00020002:
                        // 0x00020002 (type 0x0002, ReadInt64) is stored in petId. The later
                        // 0x00010002 shares field index 2 but has a different type half, so the
                        // switch treats the full 32-bit values as separate cases.
                        ins.petId = reader.ReadInt64();
                    break;
                    // vip_exp
                    case 0x00010003:
                        ins.vipExp = reader.ReadInt32();
                    break;
                    // pet_num
                    case 0x00010004:
                        ins.petNum = reader.ReadInt32();
                    break;
                    // currency_type
                    case 0x00010005:
                        ins.currencyType = reader.ReadInt32();
                    break;
                    // currency_value
                    case 0x00020006:
                        ins.currencyValue = reader.ReadInt64();
                    break;
                    // 序号
                    case 0x00010002:
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for TradeReChargeDefine rows.
        /// </summary>
        static DeserializeHandler<TradeReChargeDefine> TradeReChargeDefineDeserializeHandler
        {
            get
            {
                if (_TradeReChargeDefineDeserializeHandler == null)
                    _TradeReChargeDefineDeserializeHandler = Deserialize;
                return _TradeReChargeDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(TradeReChargeDefine ins, DataReader reader)
        { 
            int tag = -1;
            // Scalar tags overwrite their field on each occurrence. The list tags (tRidGet,
            // buyUrlList, extraReward, reward) append, so a row can carry any number of entries in
            // each list, including none if the tag never appears.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // ID
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // 价格（人民币）
                    case 0x00050001:
                        ins.price = reader.ReadFloat();
                    break;
                    // 获得物品
                    case 0x00090002:
                        // tRidGet, extraReward and reward all decode through the same
                        // rechargeReward handler, and only the tag decides which list receives the
                        // entry. For example, 0x00090004 adds to extraReward and 0x00090008 to
                        // reward.
                        ins.tRidGet.Add(reader.ReadStruct<rechargeReward>(rechargeRewardDeserializeHandler));
                    break;
                    // 服务器登记
                    case 0x00060003:
                        // Each occurrence of this string tag adds one string to buyUrlList,
                        // keeping stream order. Add needs the list to exist already.
                        ins.buyUrlList.Add(reader.ReadString());
                    break;
                    // 额外赠送
                    case 0x00090004:
                        ins.extraReward.Add(reader.ReadStruct<rechargeReward>(rechargeRewardDeserializeHandler));
                    break;
                    // builtin_type
                    case 0x00010005:
                        // The builtin_type tag is stored as an Int32 in the field named type.
                        ins.type = reader.ReadInt32();
                    break;
                    // order
                    case 0x00010006:
                        ins.order = reader.ReadInt32();
                    break;
                    // 名称多语言
                    case 0x00020007:
                        ins.name = reader.ReadInt64();
                    break;
                    // reward
                    case 0x00090008:
                        ins.reward.Add(reader.ReadStruct<rechargeReward>(rechargeRewardDeserializeHandler));
                    break;
                    // is_week_card
                    case 0x00070009:
                        ins.isWeekCard = reader.ReadBool();
                    break;
                    // is_month_card
                    case 0x0007000a:
                        ins.isMonthCard = reader.ReadBool();
                    break;
                    // is_grow
                    case 0x0007000b:
                        ins.isGrow = reader.ReadBool();
                    break;
                    // is_vip_card
                    case 0x0007000c:
                        // The tag commented is_vip_card is read as a bool and stored in
                        // isYearCard.
                        ins.isYearCard = reader.ReadBool();
                    break;
                    // is_ji_card
                    case 0x0007000d:
                        ins.isJiCard = reader.ReadBool();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for TradeReChargeUrlInfo records.
        /// </summary>
        static DeserializeHandler<TradeReChargeUrlInfo> TradeReChargeUrlInfoDeserializeHandler
        {
            get
            {
                if (_TradeReChargeUrlInfoDeserializeHandler == null)
                    _TradeReChargeUrlInfoDeserializeHandler = Deserialize;
                return _TradeReChargeUrlInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(TradeReChargeUrlInfo ins, DataReader reader)
        { 
            int tag = -1;
            // Only two Int32 fields are decoded: 0x00010000 into itemId and 0x00010001 into
            // itemNum. Any other tag reads nothing here.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // itemId
                    case 0x00010000:
                        ins.itemId = reader.ReadInt32();
                    break;
                    // itemNum
                    case 0x00010001:
                        ins.itemNum = reader.ReadInt32();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for TradeReChargeUrlDefine rows.
        /// </summary>
        static DeserializeHandler<TradeReChargeUrlDefine> TradeReChargeUrlDefineDeserializeHandler
        {
            get
            {
                if (_TradeReChargeUrlDefineDeserializeHandler == null)
                    _TradeReChargeUrlDefineDeserializeHandler = Deserialize;
                return _TradeReChargeUrlDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(TradeReChargeUrlDefine ins, DataReader reader)
        { 
            int tag = -1;
            // Reads an Int64 ID from tag 0x00020000 and a bool closeFlg from 0x00070001. Nothing
            // else is stored.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // ID
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // closeFlg
                    case 0x00070001:
                        ins.closeFlg = reader.ReadBool();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for TrailDefine rows.
        /// </summary>
        static DeserializeHandler<TrailDefine> TrailDefineDeserializeHandler
        {
            get
            {
                if (_TrailDefineDeserializeHandler == null)
                    _TrailDefineDeserializeHandler = Deserialize;
                return _TrailDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(TrailDefine ins, DataReader reader)
        { 
            int tag = -1;
            // Besides its scalar fields, this row has three float lists, each filled one value per
            // tag occurrence.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // ID
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // name
                    case 0x00020001:
                        ins.name = reader.ReadInt64();
                    break;
                    // des
                    case 0x00020002:
                        ins.des = reader.ReadInt64();
                    break;
                    // 生成间隔数值
                    case 0x00050003:
                        // 0x00050003 appends to spawnTimeval, 0x00050004 to scale and 0x00050005
                        // to durationTime. A list gets no entries if its tag never appears, and
                        // Add needs each list to exist on ins already.
                        ins.spawnTimeval.Add(reader.ReadFloat());
                    break;
                    // 缩放
                    case 0x00050004:
                        ins.scale.Add(reader.ReadFloat());
                    break;
                    // 持续时间
                    case 0x00050005:
                        ins.durationTime.Add(reader.ReadFloat());
                    break;
                    // prefebName
                    case 0x00060006:
                        // prefebName is a plain string (type 0x0006). It is overwritten, not
                        // appended, if the tag repeats.
                        ins.prefebName = reader.ReadString();
                    break;
                    // iconId
                    case 0x00020007:
                        ins.iconId = reader.ReadInt64();
                    break;
                    // attrId
                    case 0x00020008:
                        ins.attrId = reader.ReadInt64();
                    break;
                    // 启用
                    case 0x00070009:
                        // 启用 is read as a bool and stored in useful.
                        ins.useful = reader.ReadBool();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler that TransferDefine passes to ReadStruct for each condtion entry.
        /// </summary>
        static DeserializeHandler<transrequireInfo> transrequireInfoDeserializeHandler
        {
            get
            {
                if (_transrequireInfoDeserializeHandler == null)
                    _transrequireInfoDeserializeHandler = Deserialize;
                return _transrequireInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(transrequireInfo ins, DataReader reader)
        { 
            int tag = -1;
            // Every field here is scalar, so a repeated tag simply replaces the earlier value.
            // Type 0x0002 tags go through ReadInt64 and type 0x0001 tags through ReadInt32.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // itemId
                    case 0x00020000:
                        ins.itemId = reader.ReadInt64();
                    break;
                    // itemNum
                    case 0x00010001:
                        ins.itemNum = reader.ReadInt32();
                    break;
                    // sameCdkeyNum
                    case 0x00010002:
                        ins.sameCdkeyNum = reader.ReadInt32();
                    break;
                    // petId
                    case 0x00020003:
                        ins.petId = reader.ReadInt64();
                    break;
                    // petNum
                    case 0x00010004:
                        ins.petNum = reader.ReadInt32();
                    break;
                    // petLevel
                    case 0x00010005:
                        ins.petLevel = reader.ReadInt32();
                    break;
                    // petTrans
                    case 0x00010006:
                        ins.petTrans = reader.ReadInt32();
                    break;
                    // finshTaskId
                    case 0x00020007:
                        ins.finshTaskId = reader.ReadInt64();
                    break;
                    // currencyType
                    case 0x00080008:
                        // Type half 0x0008 pairs with ReadEnum, which is asked for a
                        // transcurrencyEnum value for currencyType.
                        ins.currencyType = reader.ReadEnum<transcurrencyEnum>();
                    break;
                    // currencyValue
                    case 0x00010009:
                        ins.currencyValue = reader.ReadInt32();
                    break;
                    // lanId
                    case 0x0002000a:
                        ins.lanId = reader.ReadInt64();
                    break;
                    // groupId
                    case 0x0002000b:
                        ins.groupId = reader.ReadInt64();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for TransferDefine rows.
        /// </summary>
        static DeserializeHandler<TransferDefine> TransferDefineDeserializeHandler
        {
            get
            {
                if (_TransferDefineDeserializeHandler == null)
                    _TransferDefineDeserializeHandler = Deserialize;
                return _TransferDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(TransferDefine ins, DataReader reader)
        { 
            int tag = -1;
            // This row mixes a single nested record (point) and a nested list (condtion). Both use
            // type 0x0009 tags and are decoded on the same reader inside this loop.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // 传送点TID
                    case 0x00010000:
                        // ID here comes from a type 0x0001 tag and is read with ReadInt32, unlike
                        // the Int64 IDs read by most other rows in this class.
                        ins.ID = reader.ReadInt32();
                    break;
                    // 地点名称多语言
                    case 0x00020001:
                        ins.nameId = reader.ReadInt64();
                    break;
                    // 位置坐标
                    case 0x00090002:
                        // point holds one nested record, so a second 0x00090002 tag replaces it
                        // rather than adding a second one.
                        ins.point = reader.ReadStruct<transferPoint>(transferPointDeserializeHandler);
                    break;
                    // 解锁条件
                    case 0x00090003:
                        // Each 0x00090003 tag appends one transrequireInfo to condtion, in stream
                        // order.
                        ins.condtion.Add(reader.ReadStruct<transrequireInfo>(transrequireInfoDeserializeHandler));
                    break;
                    // 注释组
                    case 0x00010004:
                        ins.group = reader.ReadInt32();
                    break;
                    // 需求前置传送点
                    case 0x00070005:
                        // The tag commented 需求前置传送点 is read as a bool and stored in farTeam.
                        ins.farTeam = reader.ReadBool();
                    break;
                    // 需求VIP
                    case 0x00010006:
                        ins.vip = reader.ReadInt32();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for UiManagerDefine rows.
        /// </summary>
        static DeserializeHandler<UiManagerDefine> UiManagerDefineDeserializeHandler
        {
            get
            {
                if (_UiManagerDefineDeserializeHandler == null)
                    _UiManagerDefineDeserializeHandler = Deserialize;
                return _UiManagerDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(UiManagerDefine ins, DataReader reader)
        { 
            int tag = -1;
            // This record's ID is a string read from 0x00060000. The switch compares full tags, so
            // 0x00070001 (showFlg) and 0x00060001 (Resource) are different cases even though both
            // have field index 1.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // 类名
                    case 0x00060000:
                        ins.ID = reader.ReadString();
                    break;
                    // 是否是自动添加的
                    case 0x00070001:
                        ins.showFlg = reader.ReadBool();
                    break;
                    // ab
                    case 0x00060002:
                        ins.abname = reader.ReadString();
                    break;
                    // 资源类型
                    case 0x00010003:
                        // The 资源类型 tag is an Int32 stored in EAssetsType. It differs from the 备注
                        // tag 0x00060003 only in the type half.
                        ins.EAssetsType = reader.ReadInt32();
                    break;
                    // rankStringList
                    case 0x00060004:
                        // Each 0x00060004 tag appends one string to rankStringList.
                        ins.rankStringList.Add(reader.ReadString());
                    break;
                    // Resource
                    case 0x00060001:
                    break;
                    // 备注
                    case 0x00060003:
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler that UpStarDefine uses for all four of its upStarArg fields.
        /// </summary>
        static DeserializeHandler<stargrowArg> stargrowArgDeserializeHandler
        {
            get
            {
                if (_stargrowArgDeserializeHandler == null)
                    _stargrowArgDeserializeHandler = Deserialize;
                return _stargrowArgDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(stargrowArg ins, DataReader reader)
        { 
            int tag = -1;
            // Every field is a scalar. All are Int32 except levelUpArg, whose type half 0x0005
            // makes it a float.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // initArg
                    case 0x00010000:
                        ins.initArg = reader.ReadInt32();
                    break;
                    // levelUpArg
                    case 0x00050001:
                        // levelUpArg at 0x00050001 and the levelUpCount tag 0x00010001 share field
                        // index 1 but differ in type half. Only this float case stores a value.
                        ins.levelUpArg = reader.ReadFloat();
                    break;
                    // vitArg
                    case 0x00010002:
                        ins.vitArg = reader.ReadInt32();
                    break;
                    // atkArg
                    case 0x00010003:
                        ins.atkArg = reader.ReadInt32();
                    break;
                    // matkArg
                    case 0x00010004:
                        ins.matkArg = reader.ReadInt32();
                    break;
                    // defArg
                    case 0x00010005:
                        ins.defArg = reader.ReadInt32();
                    break;
                    // dexArg
                    case 0x00010006:
                        ins.dexArg = reader.ReadInt32();
                    break;
                    // point
                    case 0x00010007:
                        ins.point = reader.ReadInt32();
                    break;
                    // pointa
                    case 0x00010008:
                        ins.pointa = reader.ReadInt32();
                    break;
                    // stone
                    case 0x00010009:
                        ins.stone = reader.ReadInt32();
                    break;
                    // gold
                    case 0x0001000a:
                        ins.gold = reader.ReadInt32();
                    break;
                    // denar
                    case 0x0001000b:
                        ins.denar = reader.ReadInt32();
                    break;
                    // lockdenar
                    case 0x0001000c:
                        ins.lockdenar = reader.ReadInt32();
                    break;
                    // levelUpCount
                    case 0x00010001:
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for UpStarDefine rows.
        /// </summary>
        static DeserializeHandler<UpStarDefine> UpStarDefineDeserializeHandler
        {
            get
            {
                if (_UpStarDefineDeserializeHandler == null)
                    _UpStarDefineDeserializeHandler = Deserialize;
                return _UpStarDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(UpStarDefine ins, DataReader reader)
        { 
            int tag = -1;
            // All four struct fields decode with the same stargrowArg handler, and the tag's low
            // half picks the slot. For example, 0x00090003 is field 3 and fills upStarArg4. A
            // repeated tag replaces that slot instead of adding.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // 序号Id
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // 升星2参数
                    case 0x00090001:
                        ins.upStarArg2 = reader.ReadStruct<stargrowArg>(stargrowArgDeserializeHandler);
                    break;
                    // 升星3参数
                    case 0x00090002:
                        ins.upStarArg3 = reader.ReadStruct<stargrowArg>(stargrowArgDeserializeHandler);
                    break;
                    // 升星4参数
                    case 0x00090003:
                        ins.upStarArg4 = reader.ReadStruct<stargrowArg>(stargrowArgDeserializeHandler);
                    break;
                    // 升星5参数
                    case 0x00090004:
                        ins.upStarArg5 = reader.ReadStruct<stargrowArg>(stargrowArgDeserializeHandler);
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for VideosDefine rows.
        /// </summary>
        static DeserializeHandler<VideosDefine> VideosDefineDeserializeHandler
        {
            get
            {
                if (_VideosDefineDeserializeHandler == null)
                    _VideosDefineDeserializeHandler = Deserialize;
                return _VideosDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(VideosDefine ins, DataReader reader)
        { 
            int tag = -1;
            // ID and name are read as Int64 and type as Int32. The tag commented 视频类型 fills name,
            // while 0x00010002 fills type.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // ID
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // 视频类型
                    case 0x00020001:
                        ins.name = reader.ReadInt64();
                    break;
                    // type
                    case 0x00010002:
                        ins.type = reader.ReadInt32();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler that VipDefine passes to ReadStruct for need, each reward entry, setup
        /// and vipPower.
        /// </summary>
        static DeserializeHandler<viprequireInfo> viprequireInfoDeserializeHandler
        {
            get
            {
                if (_viprequireInfoDeserializeHandler == null)
                    _viprequireInfoDeserializeHandler = Deserialize;
                return _viprequireInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(viprequireInfo ins, DataReader reader)
        { 
            int tag = -1;
            // This is the widest record here, and every field is scalar. Type 0x0002 tags read
            // Int64, type 0x0001 tags read Int32, and one tag reads an enum. A repeated tag keeps
            // only the last value.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // itemId1
                    case 0x00020000:
                        // The tag commented itemId1 is stored in itemId.
                        ins.itemId = reader.ReadInt64();
                    break;
                    // extraItemId
                    case 0x00020001:
                        ins.extraItemId = reader.ReadInt64();
                    break;
                    // extraItemNum
                    case 0x00010002:
                        ins.extraItemNum = reader.ReadInt32();
                    break;
                    // floor
                    case 0x00010003:
                        ins.floor = reader.ReadInt32();
                    break;
                    // groupId
                    case 0x00010004:
                        ins.groupId = reader.ReadInt32();
                    break;
                    // x
                    case 0x00010005:
                        ins.x = reader.ReadInt32();
                    break;
                    // y
                    case 0x00010006:
                        ins.y = reader.ReadInt32();
                    break;
                    // needActive
                    case 0x00010007:
                        ins.needActive = reader.ReadInt32();
                    break;
                    // map
                    case 0x00010008:
                        ins.map = reader.ReadInt32();
                    break;
                    // rmbNum
                    case 0x00010009:
                        // The rmbNum tag is stored in rmb.
                        ins.rmb = reader.ReadInt32();
                    break;
                    // itemNum
                    case 0x0001000a:
                        ins.itemNum = reader.ReadInt32();
                    break;
                    // petId
                    case 0x0002000b:
                        ins.petId = reader.ReadInt64();
                    break;
                    // petNum
                    case 0x0001000c:
                        ins.petNum = reader.ReadInt32();
                    break;
                    // petLevel
                    case 0x0001000d:
                        ins.petLevel = reader.ReadInt32();
                    break;
                    // petTrans
                    case 0x0001000e:
                        ins.petTrans = reader.ReadInt32();
                    break;
                    // petImage
                    case 0x0001000f:
                        ins.petImage = reader.ReadInt32();
                    break;
                    // act
                    case 0x00010010:
                        ins.act = reader.ReadInt32();
                    break;
                    // petPoint
                    case 0x00010011:
                        ins.petPoint = reader.ReadInt32();
                    break;
                    // lanId
                    case 0x00020012:
                        ins.lanId = reader.ReadInt64();
                    break;
                    // currencyType
                    case 0x00080013:
                        // currencyType is read as viprequirecurrencyEnumA via ReadEnum, a
                        // different enum type from the one transrequireInfo reads.
                        ins.currencyType = reader.ReadEnum<viprequirecurrencyEnumA>();
                    break;
                    // damgeProtect
                    case 0x00010014:
                        ins.damgeProtect = reader.ReadInt32();
                    break;
                    // damgeAdd
                    case 0x00010015:
                        ins.damgeAdd = reader.ReadInt32();
                    break;
                    // year
                    case 0x00010016:
                        // The year, m, w and d tags (field indexes 0x16 to 0x19) go to year,
                        // month, week and day in that order.
                        ins.year = reader.ReadInt32();
                    break;
                    // m
                    case 0x00010017:
                        ins.month = reader.ReadInt32();
                    break;
                    // w
                    case 0x00010018:
                        ins.week = reader.ReadInt32();
                    break;
                    // d
                    case 0x00010019:
                        ins.day = reader.ReadInt32();
                    break;
                    // allTime
                    case 0x0001001a:
                        ins.allTime = reader.ReadInt32();
                    break;
                    // needExp
                    case 0x0001001b:
                        ins.needExp = reader.ReadInt32();
                    break;
                    // currencyValue
                    case 0x0001001c:
                        ins.currencyValue = reader.ReadInt32();
                    break;
                    // currencyValue1
                    case 0x0001001d:
                        ins.currencyValue1 = reader.ReadInt32();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for VipDefine rows.
        /// </summary>
        static DeserializeHandler<VipDefine> VipDefineDeserializeHandler
        {
            get
            {
                if (_VipDefineDeserializeHandler == null)
                    _VipDefineDeserializeHandler = Deserialize;
                return _VipDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(VipDefine ins, DataReader reader)
        { 
            int tag = -1;
            // need, setup and vipPower each hold one viprequireInfo and are replaced if their tag
            // repeats. reward is a list that gains one entry per 0x00090003 tag, so the same
            // nested type is used both singly and in a list.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // 序号id
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // 等级名
                    case 0x00020001:
                        ins.name = reader.ReadInt64();
                    break;
                    // 当前等级需求值
                    case 0x00090002:
                        ins.need = reader.ReadStruct<viprequireInfo>(viprequireInfoDeserializeHandler);
                    break;
                    // 当前等级奖励值
                    case 0x00090003:
                        ins.reward.Add(reader.ReadStruct<viprequireInfo>(viprequireInfoDeserializeHandler));
                    break;
                    // 当前等级增幅值
                    case 0x00090004:
                        ins.setup = reader.ReadStruct<viprequireInfo>(viprequireInfoDeserializeHandler);
                    break;
                    // 当前战力需求
                    case 0x00090005:
                        ins.vipPower = reader.ReadStruct<viprequireInfo>(viprequireInfoDeserializeHandler);
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for WarOrderDefine rows.
        /// </summary>
        static DeserializeHandler<WarOrderDefine> WarOrderDefineDeserializeHandler
        {
            get
            {
                if (_WarOrderDefineDeserializeHandler == null)
                    _WarOrderDefineDeserializeHandler = Deserialize;
                return _WarOrderDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(WarOrderDefine ins, DataReader reader)
        { 
            int tag = -1;
            // reward, dailySalary and taskGroup are string lists appended once per tag. The other
            // fields are scalar strings or Int64 values that overwrite on repeat.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // 序号Id
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // 中文描述
                    case 0x00060001:
                        ins.nameCn = reader.ReadString();
                    break;
                    // 繁体描述
                    case 0x00060002:
                        ins.nameTn = reader.ReadString();
                    break;
                    // needExp
                    case 0x00020003:
                        ins.needExp = reader.ReadInt64();
                    break;
                    // dailyExpLimit
                    case 0x00020004:
                        ins.dailyExpLimit = reader.ReadInt64();
                    break;
                    // PrivilegeID
                    case 0x00060005:
                        ins.privilege = reader.ReadString();
                    break;
                    // 奖励列表
                    case 0x00060006:
                        ins.reward.Add(reader.ReadString());
                    break;
                    // 军令每日俸禄
                    case 0x00060007:
                        ins.dailySalary.Add(reader.ReadString());
                    break;
                    // refreshConsume
                    case 0x00060008:
                        ins.refreshConsume = reader.ReadString();
                    break;
                    // taskGroup
                    case 0x00060009:
                        ins.taskGroup.Add(reader.ReadString());
                    break;
                    // dailyResetVal
                    case 0x00020001:
                    break;
                    // vipResetVal
                    case 0x00020002:
                    break;
                    // phase
                    case 0x00060003:
                    break;
                    // animaName
                    case 0x00060004:
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for WarOrderTaskDefine rows.
        /// </summary>
        static DeserializeHandler<WarOrderTaskDefine> WarOrderTaskDefineDeserializeHandler
        {
            get
            {
                if (_WarOrderTaskDefineDeserializeHandler == null)
                    _WarOrderTaskDefineDeserializeHandler = Deserialize;
                return _WarOrderTaskDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(WarOrderTaskDefine ins, DataReader reader)
        { 
            int tag = -1;
            // Most fields are strings. reward is the only list and gains one string per 0x00060004
            // tag, while type and num are read as Int64.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // 序号Id
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // 中文描述
                    case 0x00060001:
                        ins.nameCn = reader.ReadString();
                    break;
                    // 繁体描述
                    case 0x00060002:
                        ins.nameTn = reader.ReadString();
                    break;
                    // type
                    case 0x00020003:
                        ins.type = reader.ReadInt64();
                    break;
                    // 奖励
                    case 0x00060004:
                        ins.reward.Add(reader.ReadString());
                    break;
                    // 中文描述
                    case 0x00060005:
                        ins.descCn = reader.ReadString();
                    break;
                    // 繁体描述
                    case 0x00060006:
                        ins.descTn = reader.ReadString();
                    break;
                    // callGoto
                    case 0x00060007:
                        ins.callGoto = reader.ReadString();
                    break;
                    // condition
                    case 0x00060008:
                        ins.condition = reader.ReadString();
                    break;
                    // map
                    case 0x00060009:
                        ins.map = reader.ReadString();
                    break;
                    // count
                    case 0x0002000a:
                        // The count tag is read as an Int64 and stored in num.
                        ins.num = reader.ReadInt64();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for WeaponSetInfo records.
        /// </summary>
        static DeserializeHandler<WeaponSetInfo> WeaponSetInfoDeserializeHandler
        {
            get
            {
                if (_WeaponSetInfoDeserializeHandler == null)
                    _WeaponSetInfoDeserializeHandler = Deserialize;
                return _WeaponSetInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(WeaponSetInfo ins, DataReader reader)
        { 
            int tag = -1;
            // Seven Int32 fields at tags 0x00010000 through 0x00010006, one per field index from 0
            // to 6.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // hitRateAdd
                    case 0x00010000:
                        ins.hitRateAdd = reader.ReadInt32();
                    break;
                    // damageRateAdd
                    case 0x00010001:
                        ins.damageRateAdd = reader.ReadInt32();
                    break;
                    // beatbackDamageRateAdd
                    case 0x00010002:
                        ins.beatbackDamageRateAdd = reader.ReadInt32();
                    break;
                    // allDamgeAttackPerPVE
                    case 0x00010003:
                        ins.allDamgeAttackPerPVE = reader.ReadInt32();
                    break;
                    // physicalDodgeAdd
                    case 0x00010004:
                        ins.physicalDodgeAdd = reader.ReadInt32();
                    break;
                    // physicalCritAdd
                    case 0x00010005:
                        ins.physicalCritAdd = reader.ReadInt32();
                    break;
                    // physicalHitPVEAdd
                    case 0x00010006:
                        ins.physicalHitPVEAdd = reader.ReadInt32();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for WeaponSetDefine rows.
        /// </summary>
        static DeserializeHandler<WeaponSetDefine> WeaponSetDefineDeserializeHandler
        {
            get
            {
                if (_WeaponSetDefineDeserializeHandler == null)
                    _WeaponSetDefineDeserializeHandler = Deserialize;
                return _WeaponSetDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(WeaponSetDefine ins, DataReader reader)
        { 
            int tag = -1;
            // Only the ID tag 0x00020000 is decoded. Every other tag in this record reads nothing
            // here.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // ID
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for WingDefine rows.
        /// </summary>
        static DeserializeHandler<WingDefine> WingDefineDeserializeHandler
        {
            get
            {
                if (_WingDefineDeserializeHandler == null)
                    _WingDefineDeserializeHandler = Deserialize;
                return _WingDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(WingDefine ins, DataReader reader)
        { 
            int tag = -1;
            // des and destn are strings (type 0x0006), unlike the Int64 des read for TileDefine
            // and TrailDefine. name and the id fields stay Int64.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // ID
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // name
                    case 0x00020001:
                        ins.name = reader.ReadInt64();
                    break;
                    // des
                    case 0x00060002:
                        ins.des = reader.ReadString();
                    break;
                    // destn
                    case 0x00060003:
                        ins.destn = reader.ReadString();
                    break;
                    // imageId
                    case 0x00020004:
                        ins.imageId = reader.ReadInt64();
                    break;
                    // iconId
                    case 0x00020005:
                        ins.iconId = reader.ReadInt64();
                    break;
                    // attrId
                    case 0x00020006:
                        ins.attrId = reader.ReadInt64();
                    break;
                    // useful
                    case 0x00070007:
                        // useful is read with ReadBool from tag 0x00070007.
                        ins.useful = reader.ReadBool();
                    break;
                } // switch
            } // while
        }

        /// <summary>
        /// Cached handler for WtaskMarketSetDefine rows.
        /// </summary>
        static DeserializeHandler<WtaskMarketSetDefine> WtaskMarketSetDefineDeserializeHandler
        {
            get
            {
                if (_WtaskMarketSetDefineDeserializeHandler == null)
                    _WtaskMarketSetDefineDeserializeHandler = Deserialize;
                return _WtaskMarketSetDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// 解析数据方法
        /// </summary>
        public static void Deserialize(WtaskMarketSetDefine ins, DataReader reader)
        { 
            int tag = -1;
            // taskList is an Int32 list, appended once per 0x00010003 tag in stream order. The 名称
            // tag fills lanId and the 任务类型 tag fills taskType.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    // 序号
                    case 0x00020000:
                        ins.ID = reader.ReadInt64();
                    break;
                    // 任务类型
                    case 0x00010001:
                        ins.taskType = reader.ReadInt32();
                    break;
                    // 名称
                    case 0x00020002:
                        ins.lanId = reader.ReadInt64();
                    break;
                    // 任务列表
                    case 0x00010003:
                        ins.taskList.Add(reader.ReadInt32());
                    break;
                } // switch
            } // while
        }

    } // class 

} // namespace 
