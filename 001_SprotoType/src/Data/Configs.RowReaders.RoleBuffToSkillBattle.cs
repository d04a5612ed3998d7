/*
 * Fills configuration records from a tag-driven DataReader stream. Each public static Deserialize
 * overload takes a record the caller has already created, plus a reader. It loops over tags until
 * ReadTag returns -1, reading one value of the matching kind into a field or appending it to a
 * list. Nested records go through reader.ReadStruct with a cached DeserializeHandler, which routes
 * back into the overload for that nested type. That is how SkillDefine reaches skillEffect,
 * SkillBattleDefine reaches limitInfo, costNum, extraValue, exRule and extraRuleValue, and the
 * shop name records reach groupInfo and shopMallSubGroup. Each handler property fills its static
 * field on the first read and returns that same delegate afterwards.
 */
using tabtoy;

namespace Data
{
    /// <summary>
    /// 这是工具自动生成的代码，请不要修改。需要初始化配置表时使用(一般不需要)
    /// </summary>
    public partial class Configs
    {
        //Define(RoleBuffDefine)
        /// <summary>
        /// Built on first access and kept in the static field, so each read of this type reuses one
        /// delegate. The delegate type DeserializeHandler&lt;RoleBuffDefine&gt; is what picks the
        /// Deserialize overload whose first parameter is RoleBuffDefine. Every handler below binds
        /// the same way, so changing an overload's parameter type changes which handler reaches it.
        /// </summary>
        private static DeserializeHandler<RoleBuffDefine> RoleBuffDefineDeserializeHandler
        {
            get
            {
                // A null field means no delegate has been built yet. After the first assignment
                // this test is false on every later read, so all callers share one instance. The
                // field is never set back to null.
                if (_RoleBuffDefineDeserializeHandler == null)
                    _RoleBuffDefineDeserializeHandler = new DeserializeHandler<RoleBuffDefine>(Deserialize);
                // Returns the cached delegate, so ReadStruct gets the same object on every call
                // and no delegate is allocated per record.
                return _RoleBuffDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one RoleBuffDefine from the stream into the instance the caller passes. Fields
        /// whose tags never arrive keep whatever ins already held, because this method never resets
        /// them. A scalar tag that appears twice overwrites: two ID tags carrying 5 then 9 leave ID
        /// at 9. List fields instead grow on each occurrence.
        /// </summary>
        public static void Deserialize(RoleBuffDefine ins, DataReader reader)
        {
            // The -1 seed is replaced by the first ReadTag call before the switch ever sees it, so
            // it never selects a case.
            var t = -1;
            // The assignment inside the condition reads the next tag and tests it in one step.
            // Only -1 ends the loop; any other value, known or not, goes through the switch and
            // the loop then asks for another tag.
            while (-1 != (t = reader.ReadTag()))
            {
                // There is no default branch. A tag with no matching case reads nothing in this
                // method, and control goes straight back to ReadTag.
                switch (t)
                {

                    //type: int64 name:ID colIndex:0
                     case 131072:
                        {
                            // C# rejects two case labels with the same value, so each tag maps to
                            // at most one field in this switch. A new field here needs a case
                            // value that no other case in this switch uses.
                            ins.ID = reader.ReadInt64();

                        }
                        break;

                    //type: string name:icon colIndex:2
                     case 393217:
                        {
                            // The icon string is stored as returned by ReadString. This method
                            // does not check or transform it.
                            ins.icon = reader.ReadString();

                        }
                        break;

                    //type: string name:nameCn colIndex:3
                     case 393218:
                        {
                            ins.nameCn = reader.ReadString();

                        }
                        break;

                    //type: string name:desCn colIndex:4
                     case 393219:
                        {
                            ins.desCn = reader.ReadString();

                        }
                        break;

                    //type: string name:nameTn colIndex:5
                     case 393220:
                        {
                            ins.nameTn = reader.ReadString();

                        }
                        break;

                    //type: string name:desTn colIndex:6
                     case 393221:
                        {
                            ins.desTn = reader.ReadString();

                        }
                        break;

                    //type: int32 name:mutex colIndex:7
                     case 65542:
                        {
                            // mutex is the only int32 field in this record. Its case value sits
                            // among the string cases in listing order but has its own distinct
                            // value, 65542.
                            ins.mutex = reader.ReadInt32();

                        }
                        break;

                    //type: RoleBuffInfo name:buffInfo colIndex:8
                    case 589831:
                        {
                            // ReadStruct receives the cached handler instead of a new delegate.
                            // The nested RoleBuffInfo it returns is assigned whole and replaces
                            // any earlier buffInfo reference on ins.
                            ins.buffInfo = reader.ReadStruct<RoleBuffInfo>(RoleBuffInfoDeserializeHandler);

                        }
                        break;

                    //type: RoleBuffInfo name:expBuffInfo colIndex:9
                    case 589832:
                        {
                            // Uses the same handler as buffInfo. The two fields differ only in
                            // their case value, so swapping 589831 and 589832 would swap which
                            // field receives which nested record.
                            ins.expBuffInfo = reader.ReadStruct<RoleBuffInfo>(RoleBuffInfoDeserializeHandler);

                        }
                        break;

                    //type: int64 name:attrInfo colIndex:10
                     case 131081:
                        {
                            // Each attrInfo tag appends one value instead of replacing. Three such
                            // tags in the stream give a list of three, in stream order. The list
                            // must already exist on ins because Add is called on it directly; a
                            // null list throws NullReferenceException. Reusing an ins that already
                            // holds values adds to them rather than starting fresh.
                            ins.attrInfo.Add(reader.ReadInt64());

                        }
                        break;
                }
            }
        }
        //Define(RoleLevelActivityInfo)
        /// <summary>
        /// Cache for RoleLevelActivityInfo, built on first access like the one above.
        /// </summary>
        private static DeserializeHandler<RoleLevelActivityInfo> RoleLevelActivityInfoDeserializeHandler
        {
            get
            {
                // Same first-use build as the RoleBuffDefine handler. Here the delegate's type
                // argument picks the RoleLevelActivityInfo overload of Deserialize.
                if (_RoleLevelActivityInfoDeserializeHandler == null)
                    _RoleLevelActivityInfoDeserializeHandler = new DeserializeHandler<RoleLevelActivityInfo>(Deserialize);
                return _RoleLevelActivityInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads a flat record of eight int32 fields. Every case calls ReadInt32 and assigns, so
        /// there is no nested handler and no list. A field that is absent from the stream keeps its
        /// prior value on ins.
        /// </summary>
        public static void Deserialize(RoleLevelActivityInfo ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:itemId colIndex:1
                     case 65536:
                        {
                            // The colIndex comments do not track the case values. itemId is
                            // colIndex 1 yet its case is 65536, and bigReward is colIndex 10 yet
                            // its case is 65543. The switch matches only the case value, never the
                            // column number.
                            ins.itemId = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:itemNum colIndex:2
                     case 65537:
                        {
                            ins.itemNum = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:level colIndex:3
                     case 65538:
                        {
                            ins.level = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:trans colIndex:4
                     case 65539:
                        {
                            ins.trans = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:rolePoint colIndex:5
                     case 65540:
                        {
                            ins.rolePoint = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:overDate colIndex:6
                     case 65541:
                        {
                            // overDate is read as a plain int32 and stored unchanged. This method
                            // does no date conversion.
                            ins.overDate = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:petId colIndex:7
                     case 65542:
                        {
                            ins.petId = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:bigReward colIndex:10
                     case 65543:
                        {
                            // bigReward holds the highest case here, 65543. A tag one higher would
                            // fall outside every case and be passed over without a read.
                            ins.bigReward = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(RoleLevelActivityDefine)
        private static DeserializeHandler<RoleLevelActivityDefine> RoleLevelActivityDefineDeserializeHandler
        {
            get
            {
                // Built once on first access; the RoleLevelActivityDefine overload is selected by
                // the delegate type.
                if (_RoleLevelActivityDefineDeserializeHandler == null)
                    _RoleLevelActivityDefineDeserializeHandler = new DeserializeHandler<RoleLevelActivityDefine>(Deserialize);
                return _RoleLevelActivityDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads an ID and two lists. rankStr collects int32 values and roleLevelActivityInfo
        /// collects strings, one element per tag. The field roleLevelActivityInfo is filled with
        /// ReadString, so this method never calls the RoleLevelActivityInfo overload above.
        /// </summary>
        public static void Deserialize(RoleLevelActivityDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int64 name:ID colIndex:0
                     case 131072:
                        {
                            // ID is an int64 here, read with ReadInt64. Other records in this set,
                            // such as ShopBoothDefine, read ID as int32.
                            ins.ID = reader.ReadInt64();

                        }
                        break;

                    //type: int32 name:rankStr colIndex:1
                     case 65537:
                        {
                            // rankStr takes ReadInt32 values and appends them, so stream order
                            // becomes list order. The list must be non-null before the first such
                            // tag arrives.
                            ins.rankStr.Add(reader.ReadInt32());

                        }
                        break;

                    //type: string name:roleLevelActivityInfo colIndex:2
                     case 393218:
                        {
                            // Appends one string per tag. If the stream carries no such tag, the
                            // list stays as ins held it, which may be empty.
                            ins.roleLevelActivityInfo.Add(reader.ReadString());

                        }
                        break;
                }
            }
        }
        //Define(ShopBoothDefine)
        private static DeserializeHandler<ShopBoothDefine> ShopBoothDefineDeserializeHandler
        {
            get
            {
                // Lazily built delegate for ShopBoothDefine, created on the first read of the
                // property.
                if (_ShopBoothDefineDeserializeHandler == null)
                    _ShopBoothDefineDeserializeHandler = new DeserializeHandler<ShopBoothDefine>(Deserialize);
                return _ShopBoothDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads five int32 fields and two rewardType enum fields. sellType and currency use the
        /// same ReadEnum&lt;rewardType&gt; call and are told apart only by their case values,
        /// 524293 and 524294.
        /// </summary>
        public static void Deserialize(ShopBoothDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:ID colIndex:0
                     case 65536:
                        {
                            // Unlike RoleBuffDefine, ID here is int32 and uses case 65536 rather
                            // than 131072.
                            ins.ID = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:goodsId colIndex:1
                     case 65537:
                        {
                            ins.goodsId = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:goodsType colIndex:2
                     case 65538:
                        {
                            ins.goodsType = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:mainGroup colIndex:3
                     case 65539:
                        {
                            ins.mainGroup = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:subGroup colIndex:4
                     case 65540:
                        {
                            ins.subGroup = reader.ReadInt32();

                        }
                        break;

                    //type: rewardType name:sellType colIndex:5
                    case 524293:
                        {
                            // Whatever ReadEnum returns for the stream's value is assigned
                            // directly; this method does not check that it names a declared
                            // rewardType member.
                            ins.sellType = reader.ReadEnum<rewardType>();

                        }
                        break;

                    //type: rewardType name:currency colIndex:6
                    case 524294:
                        {
                            // Same call as sellType. A mistake in one of the two case values would
                            // put the currency value into sellType or the reverse.
                            ins.currency = reader.ReadEnum<rewardType>();

                        }
                        break;
                }
            }
        }
        //Define(ShopBoothGroupDefine)
        private static DeserializeHandler<ShopBoothGroupDefine> ShopBoothGroupDefineDeserializeHandler
        {
            get
            {
                // Delegate for ShopBoothGroupDefine, created on first access and then reused.
                if (_ShopBoothGroupDefineDeserializeHandler == null)
                    _ShopBoothGroupDefineDeserializeHandler = new DeserializeHandler<ShopBoothGroupDefine>(Deserialize);
                return _ShopBoothGroupDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads three int32 scalars and the subGroupInfo list. The list gathers one int32 per tag
        /// in arrival order, so subgroups 4 and 7 sent in that order end up as [4, 7].
        /// </summary>
        public static void Deserialize(ShopBoothGroupDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:ID colIndex:0
                     case 65536:
                        {
                            ins.ID = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:mainGroup colIndex:1
                     case 65537:
                        {
                            ins.mainGroup = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:showGroup colIndex:2
                     case 65538:
                        {
                            ins.showGroup = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:subGroupInfo colIndex:3
                     case 65539:
                        {
                            // Appends rather than assigns, so a repeated tag adds another entry
                            // instead of overwriting. subGroupInfo must already be a list on ins.
                            ins.subGroupInfo.Add(reader.ReadInt32());

                        }
                        break;
                }
            }
        }
        //Define(groupInfo)
        /// <summary>
        /// Used by ShopBoothNameDefine for every showGroupInfo element, so the delegate is built
        /// once and shared by all of them.
        /// </summary>
        private static DeserializeHandler<groupInfo> groupInfoDeserializeHandler
        {
            get
            {
                if (_groupInfoDeserializeHandler == null)
                    _groupInfoDeserializeHandler = new DeserializeHandler<groupInfo>(Deserialize);
                return _groupInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads the three string fields of one groupInfo. When this runs inside ReadStruct, the -1
        /// from ReadTag ends only this loop. Returning hands control back to the ReadStruct call in
        /// the ShopBoothNameDefine reader.
        /// </summary>
        public static void Deserialize(groupInfo ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: string name:idList colIndex:0
                     case 393216:
                        {
                            // idList is stored as a single string exactly as read. This method
                            // does not split it into separate ids.
                            ins.idList = reader.ReadString();

                        }
                        break;

                    //type: string name:cnName colIndex:1
                     case 393217:
                        {
                            // cnName and tnName are read the same way. Only their case values,
                            // 393217 and 393218, decide which name field a string lands in.
                            ins.cnName = reader.ReadString();

                        }
                        break;

                    //type: string name:tnName colIndex:2
                     case 393218:
                        {
                            ins.tnName = reader.ReadString();

                        }
                        break;
                }
            }
        }
        //Define(ShopBoothNameDefine)
        private static DeserializeHandler<ShopBoothNameDefine> ShopBoothNameDefineDeserializeHandler
        {
            get
            {
                // Delegate for ShopBoothNameDefine, built on first access.
                if (_ShopBoothNameDefineDeserializeHandler == null)
                    _ShopBoothNameDefineDeserializeHandler = new DeserializeHandler<ShopBoothNameDefine>(Deserialize);
                return _ShopBoothNameDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads an int32 ID, an int64 mainName, a list of nested groupInfo records, a bool and an
        /// int32. mainName is held as a number here, while the names inside each groupInfo are
        /// strings.
        /// </summary>
        public static void Deserialize(ShopBoothNameDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:ID colIndex:0
                     case 65536:
                        {
                            ins.ID = reader.ReadInt32();

                        }
                        break;

                    //type: int64 name:mainName colIndex:1
                     case 131073:
                        {
                            // mainName is read with ReadInt64 and stored as a number. This method
                            // does not look up any text for it.
                            ins.mainName = reader.ReadInt64();

                        }
                        break;

                    //type: groupInfo name:showGroupInfo colIndex:2
                     case 589826:
                        {
                            // Each tag yields one groupInfo, read through the shared handler and
                            // appended. N such tags give N elements in stream order. showGroupInfo
                            // must be a non-null list before the call.
                            ins.showGroupInfo.Add(reader.ReadStruct<groupInfo>(groupInfoDeserializeHandler));

                        }
                        break;

                    //type: bool name:showPetType colIndex:3
                    case 458755:
                        {
                            // ReadBool's result is stored directly. If this tag never arrives,
                            // showPetType keeps whatever value ins already had.
                            ins.showPetType = reader.ReadBool();

                        }
                        break;

                    //type: int32 name:groupType colIndex:4
                     case 65540:
                        {
                            ins.groupType = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(ShopMallDefine)
        private static DeserializeHandler<ShopMallDefine> ShopMallDefineDeserializeHandler
        {
            get
            {
                // Delegate for ShopMallDefine, built on first access.
                if (_ShopMallDefineDeserializeHandler == null)
                    _ShopMallDefineDeserializeHandler = new DeserializeHandler<ShopMallDefine>(Deserialize);
                return _ShopMallDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads an int64 ID, four int32 values and a banInfo string. Each field is set only when
        /// its tag arrives, and a repeated tag overwrites the earlier value.
        /// </summary>
        public static void Deserialize(ShopMallDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int64 name:ID colIndex:0
                     case 131072:
                        {
                            // ID is int64 here, as in SkillDefine and RoleBuffDefine, and is read
                            // with ReadInt64.
                            ins.ID = reader.ReadInt64();

                        }
                        break;

                    //type: int32 name:group colIndex:1
                     case 65537:
                        {
                            ins.group = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:goodsId colIndex:2
                     case 65538:
                        {
                            ins.goodsId = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:priceDefaultInit colIndex:3
                     case 65539:
                        {
                            // priceDefaultInit is stored as read. This method does not compute a
                            // price from it.
                            ins.priceDefaultInit = reader.ReadInt32();

                        }
                        break;

                    //type: string name:banInfo colIndex:4
                     case 393220:
                        {
                            // banInfo is stored as one unparsed string.
                            ins.banInfo = reader.ReadString();

                        }
                        break;

                    //type: int32 name:dayLimit colIndex:6
                     case 65541:
                        {
                            // dayLimit is commented as colIndex 6 but matches case 65541, and
                            // weeklyLimit is colIndex 8 with case 65542. Only the case values
                            // decide which field is filled.
                            ins.dayLimit = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:weeklyLimit colIndex:8
                     case 65542:
                        {
                            ins.weeklyLimit = reader.ReadInt32();

                        }
                        break;

                    case 65540:
                        {

                        }
                        break;
                }
            }
        }
        //Define(shopMallSubGroup)
        /// <summary>
        /// Used by ShopMallNameDefine for each subGroup element.
        /// </summary>
        private static DeserializeHandler<shopMallSubGroup> shopMallSubGroupDeserializeHandler
        {
            get
            {
                // Delegate for shopMallSubGroup, built on first access and then reused for every
                // subGroup element.
                if (_shopMallSubGroupDeserializeHandler == null)
                    _shopMallSubGroupDeserializeHandler = new DeserializeHandler<shopMallSubGroup>(Deserialize);
                return _shopMallSubGroupDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads the two fields of one sub-group, an int32 Id and an int64 name. A sub-group whose
        /// stream carries neither tag leaves both fields as ins had them.
        /// </summary>
        public static void Deserialize(shopMallSubGroup ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:Id colIndex:0
                     case 65536:
                        {
                            // This record spells the field Id, while the other records here use
                            // ID. Code that reads it must use this spelling.
                            ins.Id = reader.ReadInt32();

                        }
                        break;

                    //type: int64 name:name colIndex:1
                     case 131073:
                        {
                            // name is an int64 value here, not text, and is stored as read.
                            ins.name = reader.ReadInt64();

                        }
                        break;
                }
            }
        }
        //Define(ShopMallNameDefine)
        private static DeserializeHandler<ShopMallNameDefine> ShopMallNameDefineDeserializeHandler
        {
            get
            {
                // Delegate for ShopMallNameDefine, built on first access.
                if (_ShopMallNameDefineDeserializeHandler == null)
                    _ShopMallNameDefineDeserializeHandler = new DeserializeHandler<ShopMallNameDefine>(Deserialize);
                return _ShopMallNameDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads an int32 ID, an int64 name and a list of shopMallSubGroup records. The order of
        /// cases in the switch does not affect anything: the stream's tag order decides the order
        /// of reads, and the subGroup list keeps that order.
        /// </summary>
        public static void Deserialize(ShopMallNameDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:ID colIndex:0
                     case 65536:
                        {
                            ins.ID = reader.ReadInt32();

                        }
                        break;

                    //type: shopMallSubGroup name:subGroup colIndex:3
                     case 589825:
                        {
                            // Each tag produces one nested sub-group through the shared handler
                            // and appends it. subGroup must already be a non-null list.
                            ins.subGroup.Add(reader.ReadStruct<shopMallSubGroup>(shopMallSubGroupDeserializeHandler));

                        }
                        break;

                    //type: int64 name:name colIndex:1
                     case 131074:
                        {
                            // name uses case 131074, after subGroup's 589825 in listing order. Its
                            // colIndex comment of 1 plays no part in matching.
                            ins.name = reader.ReadInt64();

                        }
                        break;
                }
            }
        }
        //Define(skillHalo)
        private static DeserializeHandler<skillHalo> skillHaloDeserializeHandler
        {
            get
            {
                // Delegate for skillHalo, built on first access.
                if (_skillHaloDeserializeHandler == null)
                    _skillHaloDeserializeHandler = new DeserializeHandler<skillHalo>(Deserialize);
                return _skillHaloDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads two int32 fields, target and status. Tags without a case are passed over without a
        /// read.
        /// </summary>
        public static void Deserialize(skillHalo ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:target colIndex:0
                     case 65536:
                        {
                            ins.target = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:status colIndex:1
                     case 65537:
                        {
                            ins.status = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(skillEffect)
        /// <summary>
        /// Shared by beforeEffect, afterEffectDown and afterEffect in SkillDefine. One delegate
        /// serves all three fields.
        /// </summary>
        private static DeserializeHandler<skillEffect> skillEffectDeserializeHandler
        {
            get
            {
                // Built once. Because the same delegate serves three SkillDefine fields, a change
                // to the overload it binds to changes how all three are read.
                if (_skillEffectDeserializeHandler == null)
                    _skillEffectDeserializeHandler = new DeserializeHandler<skillEffect>(Deserialize);
                return _skillEffectDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one skillEffect: an int32 effectId and an enum type. Run inside ReadStruct, it
        /// ends when ReadTag gives -1, and the outer SkillDefine loop then resumes.
        /// </summary>
        public static void Deserialize(skillEffect ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:effectId colIndex:0
                     case 65536:
                        {
                            ins.effectId = reader.ReadInt32();

                        }
                        break;

                    //type: skillEffectType name:type colIndex:1
                    case 524289:
                        {
                            // The enum value comes from ReadEnum<skillEffectType> and is assigned
                            // without a range check in this method.
                            ins.type = reader.ReadEnum<skillEffectType>();

                        }
                        break;
                }
            }
        }
        //Define(SkillDefine)
        /// <summary>
        /// Cache for SkillDefine, built on first access.
        /// </summary>
        private static DeserializeHandler<SkillDefine> SkillDefineDeserializeHandler
        {
            get
            {
                // Delegate for SkillDefine, built on first access.
                if (_SkillDefineDeserializeHandler == null)
                    _SkillDefineDeserializeHandler = new DeserializeHandler<SkillDefine>(Deserialize);
                return _SkillDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads the main skill record: int32 and int64 scalars, two strings, four bools, three
        /// nested skillEffect values and one int64 list. Each nested effect is read fully by its
        /// ReadStruct call before this loop asks for the next SkillDefine tag, so effect fields are
        /// never read by this switch.
        /// </summary>
        public static void Deserialize(SkillDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int64 name:ID colIndex:0
                     case 131072:
                        {
                            ins.ID = reader.ReadInt64();

                        }
                        break;

                    //type: string name:name colIndex:1
                     case 393217:
                        {
                            // name is a string in this record, whereas ShopMallNameDefine and
                            // shopMallSubGroup hold name as int64.
                            ins.name = reader.ReadString();

                        }
                        break;

                    //type: int32 name:level colIndex:2
                     case 65538:
                        {
                            ins.level = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:skillType colIndex:3
                     case 65539:
                        {
                            ins.skillType = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:skillTypeEx colIndex:4
                     case 65540:
                        {
                            ins.skillTypeEx = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:skillClass colIndex:5
                     case 65541:
                        {
                            ins.skillClass = reader.ReadInt32();

                        }
                        break;

                    //type: bool name:isPassive colIndex:6
                    case 458758:
                        {
                            // The four bool fields (isPassive, groupMagic, groupPhysical,
                            // onceFlag) each use ReadBool and overwrite on a repeated tag.
                            ins.isPassive = reader.ReadBool();

                        }
                        break;

                    //type: int32 name:skillBattle colIndex:7
                     case 65543:
                        {
                            ins.skillBattle = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:skillMainMap colIndex:8
                     case 65544:
                        {
                            ins.skillMainMap = reader.ReadInt32();

                        }
                        break;

                    //type: string name:skillIcon colIndex:9
                     case 393225:
                        {
                            // skillIcon is stored as the string read, with no check here.
                            ins.skillIcon = reader.ReadString();

                        }
                        break;

                    //type: int32 name:skillCombo colIndex:10
                     case 65546:
                        {
                            ins.skillCombo = reader.ReadInt32();

                        }
                        break;

                    //type: skillEffect name:beforeEffect colIndex:11
                    case 589835:
                        {
                            // beforeEffect, afterEffectDown and afterEffect all pass the same
                            // handler. Only the case value (589835, 589836 or 589837) decides
                            // which field receives the returned skillEffect.
                            ins.beforeEffect = reader.ReadStruct<skillEffect>(skillEffectDeserializeHandler);

                        }
                        break;

                    //type: skillEffect name:afterEffectDown colIndex:12
                    case 589836:
                        {
                            ins.afterEffectDown = reader.ReadStruct<skillEffect>(skillEffectDeserializeHandler);

                        }
                        break;

                    //type: skillEffect name:afterEffect colIndex:13
                    case 589837:
                        {
                            ins.afterEffect = reader.ReadStruct<skillEffect>(skillEffectDeserializeHandler);

                        }
                        break;

                    //type: int32 name:target colIndex:14
                     case 65550:
                        {
                            ins.target = reader.ReadInt32();

                        }
                        break;

                    //type: bool name:groupMagic colIndex:15
                    case 458767:
                        {
                            ins.groupMagic = reader.ReadBool();

                        }
                        break;

                    //type: bool name:groupPhysical colIndex:16
                    case 458768:
                        {
                            ins.groupPhysical = reader.ReadBool();

                        }
                        break;

                    //type: int64 name:groupPhysicalImage colIndex:17
                     case 131089:
                        {
                            // groupPhysicalImage appends one int64 per tag, so its length equals
                            // the number of such tags in the stream. It must be non-null
                            // beforehand.
                            ins.groupPhysicalImage.Add(reader.ReadInt64());

                        }
                        break;

                    //type: int64 name:remotePhysical colIndex:18
                     case 131090:
                        {
                            // remotePhysical is a single int64 that is overwritten, unlike
                            // groupPhysicalImage just above, which appends. The two lines differ
                            // only in assignment versus Add.
                            ins.remotePhysical = reader.ReadInt64();

                        }
                        break;

                    //type: int32 name:remoteWeapon colIndex:19
                     case 65555:
                        {
                            ins.remoteWeapon = reader.ReadInt32();

                        }
                        break;

                    //type: bool name:onceFlag colIndex:20
                    case 458772:
                        {
                            ins.onceFlag = reader.ReadBool();

                        }
                        break;

                    //type: int32 name:quality colIndex:21
                     case 65557:
                        {
                            ins.quality = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:skillTypeDes colIndex:22
                     case 65558:
                        {
                            // skillTypeDes holds the highest int32 case in this switch, 65558.
                            // Together with the other cases, it must stay distinct from every
                            // value already used here.
                            ins.skillTypeDes = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(effectLimit)
        private static DeserializeHandler<effectLimit> effectLimitDeserializeHandler
        {
            get
            {
                // Delegate for effectLimit, built on first access.
                if (_effectLimitDeserializeHandler == null)
                    _effectLimitDeserializeHandler = new DeserializeHandler<effectLimit>(Deserialize);
                return _effectLimitDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads a string limitType and an int32 num. A limitType is not converted to an enum here;
        /// it stays whatever text the stream carries.
        /// </summary>
        public static void Deserialize(effectLimit ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: string name:limitType colIndex:0
                     case 393216:
                        {
                            ins.limitType = reader.ReadString();

                        }
                        break;

                    //type: int32 name:num colIndex:1
                     case 65537:
                        {
                            ins.num = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(SkillAttrDefine)
        /// <summary>
        /// Cache for SkillAttrDefine, built on first access.
        /// </summary>
        private static DeserializeHandler<SkillAttrDefine> SkillAttrDefineDeserializeHandler
        {
            get
            {
                // Delegate for SkillAttrDefine, built on first access.
                if (_SkillAttrDefineDeserializeHandler == null)
                    _SkillAttrDefineDeserializeHandler = new DeserializeHandler<SkillAttrDefine>(Deserialize);
                return _SkillAttrDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads the largest flat record here. All 74 cases call ReadInt32, and their values run
        /// from 65536 to 65609, one apart, in listed order. The colIndex comments jump and even go
        /// backwards, so they cannot be used to work out a field's case value.
        /// </summary>
        public static void Deserialize(SkillAttrDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:ID colIndex:0
                     case 65536:
                        {
                            // Starting from 65536, each following case is one higher: ID 65536,
                            // group 65537, level 65538. Inserting a field in the middle would
                            // clash with a neighbour's value under C#'s rule against duplicate
                            // case labels.
                            ins.ID = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:group colIndex:1
                     case 65537:
                        {
                            ins.group = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:level colIndex:17
                     case 65538:
                        {
                            // level is commented as colIndex 17 but matches case 65538, the third
                            // case in the switch.
                            ins.level = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:hpMaxFix colIndex:23
                     case 65539:
                        {
                            ins.hpMaxFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalAttackFix colIndex:24
                     case 65540:
                        {
                            ins.physicalAttackFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalDefenseFix colIndex:25
                     case 65541:
                        {
                            ins.physicalDefenseFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:agileFix colIndex:26
                     case 65542:
                        {
                            ins.agileFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:hpMaxMultiFix colIndex:27
                     case 65543:
                        {
                            // The MultiFix fields are read exactly like the plain Fix fields, as
                            // int32 values. This method does not scale them in any way.
                            ins.hpMaxMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalDefenseMultiFix colIndex:28
                     case 65544:
                        {
                            ins.physicalDefenseMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalAttackMultiFix colIndex:29
                     case 65545:
                        {
                            ins.physicalAttackMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:agileMultiFix colIndex:30
                     case 65546:
                        {
                            ins.agileMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:mpMaxFix colIndex:31
                     case 65547:
                        {
                            ins.mpMaxFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalHitFix colIndex:32
                     case 65548:
                        {
                            ins.physicalHitFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalDodgeFix colIndex:33
                     case 65549:
                        {
                            ins.physicalDodgeFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:luckFix colIndex:37
                     case 65550:
                        {
                            // luckFix jumps from colIndex 33 to 37, yet its case 65550 directly
                            // follows physicalDodgeFix's 65549.
                            ins.luckFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:hpRecoverFix colIndex:40
                     case 65551:
                        {
                            ins.hpRecoverFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:dropRateFix colIndex:41
                     case 65552:
                        {
                            ins.dropRateFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:attackCountFix colIndex:42
                     case 65553:
                        {
                            ins.attackCountFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:poisonResistFix colIndex:43
                     case 65554:
                        {
                            ins.poisonResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:chaosResistFix colIndex:44
                     case 65555:
                        {
                            ins.chaosResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:sleepResistFix colIndex:45
                     case 65556:
                        {
                            ins.sleepResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:stoneResistFix colIndex:46
                     case 65557:
                        {
                            ins.stoneResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:paralysisResistFix colIndex:47
                     case 65558:
                        {
                            ins.paralysisResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:drunkResistFix colIndex:48
                     case 65559:
                        {
                            ins.drunkResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:dizzinessResistFix colIndex:49
                     case 65560:
                        {
                            ins.dizzinessResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:barrierResistFix colIndex:50
                     case 65561:
                        {
                            ins.barrierResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:hpMaxByLevelFix colIndex:51
                     case 65562:
                        {
                            ins.hpMaxByLevelFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:spMaxFix colIndex:52
                     case 65563:
                        {
                            ins.spMaxFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalBeatbackFix colIndex:53
                     case 65564:
                        {
                            ins.physicalBeatbackFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalAttackByLevelFix colIndex:55
                     case 65565:
                        {
                            ins.physicalAttackByLevelFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalDefenseByLevelFix colIndex:56
                     case 65566:
                        {
                            ins.physicalDefenseByLevelFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:sealHitFix colIndex:57
                     case 65567:
                        {
                            ins.sealHitFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:sealResistFix colIndex:58
                     case 65568:
                        {
                            ins.sealResistFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:agileByLevelFix colIndex:59
                     case 65569:
                        {
                            ins.agileByLevelFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:healFix colIndex:60
                     case 65570:
                        {
                            ins.healFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:blockFix colIndex:61
                     case 65571:
                        {
                            ins.blockFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalCritFix colIndex:62
                     case 65572:
                        {
                            ins.physicalCritFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalResistCritFix colIndex:63
                     case 65573:
                        {
                            ins.physicalResistCritFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalPenetrateFix colIndex:64
                     case 65574:
                        {
                            ins.physicalPenetrateFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalDamageMultiFix colIndex:65
                     case 65575:
                        {
                            ins.physicalDamageMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalDamageFix colIndex:66
                     case 65576:
                        {
                            ins.physicalDamageFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:healLevelFix colIndex:67
                     case 65577:
                        {
                            ins.healLevelFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:sealRateFix colIndex:68
                     case 65578:
                        {
                            ins.sealRateFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:sealedRateFix colIndex:69
                     case 65579:
                        {
                            ins.sealedRateFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalHurtMultiFix colIndex:16
                     case 65580:
                        {
                            // physicalHurtMultiFix is commented as colIndex 16 even though it sits
                            // between colIndex 69 and 72. Its case, 65580, still follows
                            // sealedRateFix's 65579 with no gap.
                            ins.physicalHurtMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:magicComboFix colIndex:72
                     case 65581:
                        {
                            ins.magicComboFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:physicalVampireFix colIndex:73
                     case 65582:
                        {
                            ins.physicalVampireFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:thunderAttrAbsorbFix colIndex:74
                     case 65583:
                        {
                            ins.thunderAttrAbsorbFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:earthAttrAbsorbFix colIndex:75
                     case 65584:
                        {
                            ins.earthAttrAbsorbFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:waterAttrAbsorbFix colIndex:76
                     case 65585:
                        {
                            ins.waterAttrAbsorbFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:fireAttrAbsorbFix colIndex:77
                     case 65586:
                        {
                            ins.fireAttrAbsorbFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:thunderAttrDamageReduceFix colIndex:78
                     case 65587:
                        {
                            ins.thunderAttrDamageReduceFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:earthAttrDamageReduceFix colIndex:79
                     case 65588:
                        {
                            ins.earthAttrDamageReduceFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:waterAttrDamageReduceFix colIndex:80
                     case 65589:
                        {
                            ins.waterAttrDamageReduceFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:fireAttrDamageReduceFix colIndex:81
                     case 65590:
                        {
                            ins.fireAttrDamageReduceFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:keepBodyFix colIndex:82
                     case 65591:
                        {
                            ins.keepBodyFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:healedPowerMultiFix colIndex:84
                     case 65592:
                        {
                            ins.healedPowerMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:sealedRateMultiFix colIndex:85
                     case 65593:
                        {
                            ins.sealedRateMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:buffImmuneFix colIndex:86
                     case 65594:
                        {
                            ins.buffImmuneFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:debuffImmuneFix colIndex:87
                     case 65595:
                        {
                            ins.debuffImmuneFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:drugHealMultiFix colIndex:91
                     case 65596:
                        {
                            ins.drugHealMultiFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:buffBoutTimesFix colIndex:93
                     case 65597:
                        {
                            ins.buffBoutTimesFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:spCostReduceFix colIndex:94
                     case 65598:
                        {
                            ins.spCostReduceFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:mpZeroCostConsumFix colIndex:95
                     case 65599:
                        {
                            ins.mpZeroCostConsumFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:spDamageBoostFix colIndex:96
                     case 65600:
                        {
                            ins.spDamageBoostFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:reflexDamageBylevelFix colIndex:39
                     case 65601:
                        {
                            // reflexDamageBylevelFix is commented as colIndex 39 but is placed
                            // between 96 and 103. Its case, 65601, continues the sequence from
                            // 65600.
                            ins.reflexDamageBylevelFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:guardDamageReduceFix colIndex:103
                     case 65602:
                        {
                            ins.guardDamageReduceFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:autoGuardRateFix colIndex:104
                     case 65603:
                        {
                            ins.autoGuardRateFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:escapeRateFix colIndex:105
                     case 65604:
                        {
                            ins.escapeRateFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:enemyEscapeRateFix colIndex:106
                     case 65605:
                        {
                            ins.enemyEscapeRateFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:doubleWaponFix colIndex:107
                     case 65606:
                        {
                            ins.doubleWaponFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:spRecoverFix colIndex:108
                     case 65607:
                        {
                            ins.spRecoverFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:mpRecoverFix colIndex:109
                     case 65608:
                        {
                            ins.mpRecoverFix = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:charmFix colIndex:110
                     case 65609:
                        {
                            // charmFix holds the last and highest case, 65609. Any tag above it,
                            // or any tag not among these cases, reads nothing in this method.
                            ins.charmFix = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(costNum)
        /// <summary>
        /// Used by SkillBattleDefine.costNum.
        /// </summary>
        private static DeserializeHandler<costNum> costNumDeserializeHandler
        {
            get
            {
                // Delegate for costNum, built on first access.
                if (_costNumDeserializeHandler == null)
                    _costNumDeserializeHandler = new DeserializeHandler<costNum>(Deserialize);
                return _costNumDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads min and max as two int32 fields. This method does not compare them, so the record
        /// holds whatever pair the stream carries, for example min 10 with max 3.
        /// </summary>
        public static void Deserialize(costNum ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:min colIndex:0
                     case 65536:
                        {
                            ins.min = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:max colIndex:1
                     case 65537:
                        {
                            ins.max = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(status)
        /// <summary>
        /// Cache for the status record, built on first access.
        /// </summary>
        private static DeserializeHandler<status> statusDeserializeHandler
        {
            get
            {
                // Delegate for the status record, built on first access.
                if (_statusDeserializeHandler == null)
                    _statusDeserializeHandler = new DeserializeHandler<status>(Deserialize);
                return _statusDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads a string target, an int32 statusID, a bool isRnd and an int32 rate. target is text
        /// here, while skillHalo and SkillDefine hold their target as int32.
        /// </summary>
        public static void Deserialize(status ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: string name:target colIndex:0
                     case 393216:
                        {
                            ins.target = reader.ReadString();

                        }
                        break;

                    //type: int32 name:statusID colIndex:1
                     case 65537:
                        {
                            ins.statusID = reader.ReadInt32();

                        }
                        break;

                    //type: bool name:isRnd colIndex:2
                    case 458754:
                        {
                            // isRnd is stored as read. Nothing in this method uses it to decide
                            // how rate is handled.
                            ins.isRnd = reader.ReadBool();

                        }
                        break;

                    //type: int32 name:rate colIndex:3
                     case 65539:
                        {
                            ins.rate = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(extraValue)
        /// <summary>
        /// Used by SkillBattleDefine.healEx.
        /// </summary>
        private static DeserializeHandler<extraValue> extraValueDeserializeHandler
        {
            get
            {
                // Delegate for extraValue, built on first access.
                if (_extraValueDeserializeHandler == null)
                    _extraValueDeserializeHandler = new DeserializeHandler<extraValue>(Deserialize);
                return _extraValueDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads a string type and five int32 amounts: realDmg, dmg, dmgLimit, mpHeal and heal.
        /// Values are stored as read, and dmgLimit is not applied to dmg here.
        /// </summary>
        public static void Deserialize(extraValue ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: string name:type colIndex:0
                     case 393216:
                        {
                            // type is a string in this record. limitInfo holds a field of the same
                            // name as int32.
                            ins.type = reader.ReadString();

                        }
                        break;

                    //type: int32 name:realDmg colIndex:1
                     case 65537:
                        {
                            ins.realDmg = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:dmg colIndex:2
                     case 65538:
                        {
                            ins.dmg = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:dmgLimit colIndex:3
                     case 65539:
                        {
                            ins.dmgLimit = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:mpHeal colIndex:4
                     case 65540:
                        {
                            ins.mpHeal = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:heal colIndex:5
                     case 65541:
                        {
                            ins.heal = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(extraRuleValue)
        /// <summary>
        /// Used for each element of SkillBattleDefine.useLimitTimes.
        /// </summary>
        private static DeserializeHandler<extraRuleValue> extraRuleValueDeserializeHandler
        {
            get
            {
                // Delegate for extraRuleValue, built on first access and reused for every
                // useLimitTimes element.
                if (_extraRuleValueDeserializeHandler == null)
                    _extraRuleValueDeserializeHandler = new DeserializeHandler<extraRuleValue>(Deserialize);
                return _extraRuleValueDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads rule and four numbered int32 parameters plus two strings. para4 uses case 65541
        /// and para3 uses case 65542, so the numeric suffixes do not follow the case order. Only
        /// the case value decides which field is set.
        /// </summary>
        public static void Deserialize(extraRuleValue ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:rule colIndex:0
                     case 65536:
                        {
                            ins.rule = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:para1 colIndex:1
                     case 65537:
                        {
                            ins.para1 = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:para2 colIndex:2
                     case 65538:
                        {
                            ins.para2 = reader.ReadInt32();

                        }
                        break;

                    //type: string name:rndStr colIndex:3
                     case 393219:
                        {
                            // rndStr and paraString1 are stored as the strings read, without
                            // parsing in this method.
                            ins.rndStr = reader.ReadString();

                        }
                        break;

                    //type: string name:paraString1 colIndex:4
                     case 393220:
                        {
                            ins.paraString1 = reader.ReadString();

                        }
                        break;

                    //type: int32 name:para4 colIndex:5
                     case 65541:
                        {
                            ins.para4 = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:para3 colIndex:6
                     case 65542:
                        {
                            ins.para3 = reader.ReadInt32();

                        }
                        break;

                    case 65539:
                        {

                        }
                        break;

                    case 65540:
                        {

                        }
                        break;
                }
            }
        }
        //Define(summonType)
        /// <summary>
        /// Cache for summonType, built on first access.
        /// </summary>
        private static DeserializeHandler<summonType> summonTypeDeserializeHandler
        {
            get
            {
                // Delegate for summonType, built on first access.
                if (_summonTypeDeserializeHandler == null)
                    _summonTypeDeserializeHandler = new DeserializeHandler<summonType>(Deserialize);
                return _summonTypeDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads two int32 fields, monsterType and maxNumber. maxNumber is stored as read, with no
        /// bound applied here.
        /// </summary>
        public static void Deserialize(summonType ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:monsterType colIndex:0
                     case 65536:
                        {
                            ins.monsterType = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:maxNumber colIndex:1
                     case 65537:
                        {
                            ins.maxNumber = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(exRule)
        /// <summary>
        /// Used by SkillBattleDefine.mpRule.
        /// </summary>
        private static DeserializeHandler<exRule> exRuleDeserializeHandler
        {
            get
            {
                // Delegate for exRule, built on first access.
                if (_exRuleDeserializeHandler == null)
                    _exRuleDeserializeHandler = new DeserializeHandler<exRule>(Deserialize);
                return _exRuleDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads eight int32 fields in two groups of four, add and reduce, each with Number, Pro,
        /// Skill and MaxNumber. The case values run from 65536 to 65543 in listed order.
        /// </summary>
        public static void Deserialize(exRule ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:addNumber colIndex:0
                     case 65536:
                        {
                            // The add and reduce groups are read independently. Nothing here
                            // relates addNumber to reduceNumber or checks either against its
                            // MaxNumber.
                            ins.addNumber = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:addPro colIndex:1
                     case 65537:
                        {
                            ins.addPro = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:addSkill colIndex:2
                     case 65538:
                        {
                            ins.addSkill = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:addMaxNumber colIndex:3
                     case 65539:
                        {
                            ins.addMaxNumber = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:reduceNumber colIndex:4
                     case 65540:
                        {
                            ins.reduceNumber = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:reducePro colIndex:5
                     case 65541:
                        {
                            ins.reducePro = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:reduceSkill colIndex:6
                     case 65542:
                        {
                            ins.reduceSkill = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:reduceMaxNumber colIndex:7
                     case 65543:
                        {
                            ins.reduceMaxNumber = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(limitInfo)
        /// <summary>
        /// Shared by SkillBattleDefine.limitTime and limitStudy.
        /// </summary>
        private static DeserializeHandler<limitInfo> limitInfoDeserializeHandler
        {
            get
            {
                // Built once and passed to ReadStruct for both limitTime and limitStudy, so a
                // change to the limitInfo overload affects both fields together.
                if (_limitInfoDeserializeHandler == null)
                    _limitInfoDeserializeHandler = new DeserializeHandler<limitInfo>(Deserialize);
                return _limitInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads three int32 fields, type, num and day. The same three-field layout is used
        /// wherever a limitInfo is nested.
        /// </summary>
        public static void Deserialize(limitInfo ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int32 name:type colIndex:0
                     case 65536:
                        {
                            ins.type = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:num colIndex:1
                     case 65537:
                        {
                            ins.num = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:day colIndex:2
                     case 65538:
                        {
                            ins.day = reader.ReadInt32();

                        }
                        break;
                }
            }
        }
        //Define(turnBeforeInfo)
        /// <summary>
        /// Cache for turnBeforeInfo, built on first access.
        /// </summary>
        private static DeserializeHandler<turnBeforeInfo> turnBeforeInfoDeserializeHandler
        {
            get
            {
                // Delegate for turnBeforeInfo, built on first access.
                if (_turnBeforeInfoDeserializeHandler == null)
                    _turnBeforeInfoDeserializeHandler = new DeserializeHandler<turnBeforeInfo>(Deserialize);
                return _turnBeforeInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads two string parameters, para1 and para2. They stay strings here, unlike the int32
        /// para fields of extraRuleValue.
        /// </summary>
        public static void Deserialize(turnBeforeInfo ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: string name:para1 colIndex:0
                     case 393216:
                        {
                            ins.para1 = reader.ReadString();

                        }
                        break;

                    //type: string name:para2 colIndex:1
                     case 393217:
                        {
                            ins.para2 = reader.ReadString();

                        }
                        break;
                }
            }
        }
        //Define(SkillBattleDefine)
        /// <summary>
        /// Cache for SkillBattleDefine, built on first access.
        /// </summary>
        private static DeserializeHandler<SkillBattleDefine> SkillBattleDefineDeserializeHandler
        {
            get
            {
                // Delegate for SkillBattleDefine, built on first access.
                if (_SkillBattleDefineDeserializeHandler == null)
                    _SkillBattleDefineDeserializeHandler = new DeserializeHandler<SkillBattleDefine>(Deserialize);
                return _SkillBattleDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads a battle-skill record that pulls in five nested record types: limitInfo twice,
        /// costNum, extraValue, exRule, and a list of extraRuleValue. Each nested read completes
        /// before the next outer tag. Single nested fields are replaced by the returned record,
        /// while useLimitTimes appends one element per tag.
        /// </summary>
        public static void Deserialize(SkillBattleDefine ins, DataReader reader)
        {
            var t = -1;
            while (-1 != (t = reader.ReadTag()))
            {
                switch (t)
                {

                    //type: int64 name:ID colIndex:0
                     case 131072:
                        {
                            ins.ID = reader.ReadInt64();

                        }
                        break;

                    //type: string name:nameCn colIndex:1
                     case 393217:
                        {
                            // nameCn, nameTn, desInfoCn and desInfoTn are all read with ReadString
                            // and differ only in their case values, 393217 to 393220.
                            ins.nameCn = reader.ReadString();

                        }
                        break;

                    //type: string name:nameTn colIndex:2
                     case 393218:
                        {
                            ins.nameTn = reader.ReadString();

                        }
                        break;

                    //type: string name:desInfoCn colIndex:3
                     case 393219:
                        {
                            ins.desInfoCn = reader.ReadString();

                        }
                        break;

                    //type: string name:desInfoTn colIndex:4
                     case 393220:
                        {
                            ins.desInfoTn = reader.ReadString();

                        }
                        break;

                    //type: bool name:alsoShow colIndex:13
                    case 458757:
                        {
                            // alsoShow and showName are bools read with ReadBool. An absent tag
                            // leaves the value ins already held.
                            ins.alsoShow = reader.ReadBool();

                        }
                        break;

                    //type: bool name:showName colIndex:14
                    case 458758:
                        {
                            ins.showName = reader.ReadBool();

                        }
                        break;

                    //type: int32 name:banType colIndex:15
                     case 65543:
                        {
                            ins.banType = reader.ReadInt32();

                        }
                        break;

                    //type: int64 name:banMap colIndex:16
                     case 131080:
                        {
                            // banMap appends one int64 per tag, in stream order, and must be
                            // non-null before the first such tag.
                            ins.banMap.Add(reader.ReadInt64());

                        }
                        break;

                    //type: limitInfo name:limitTime colIndex:33
                    case 589833:
                        {
                            // limitTime receives a whole limitInfo from the shared handler. A
                            // second limitTime tag replaces the first record rather than merging
                            // fields.
                            ins.limitTime = reader.ReadStruct<limitInfo>(limitInfoDeserializeHandler);

                        }
                        break;

                    //type: int32 name:autoActive colIndex:38
                     case 65546:
                        {
                            ins.autoActive = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:targetEx colIndex:45
                     case 65547:
                        {
                            ins.targetEx = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:targetExNum colIndex:46
                     case 65548:
                        {
                            ins.targetExNum = reader.ReadInt32();

                        }
                        break;

                    //type: int32 name:costRule colIndex:19
                     case 65549:
                        {
                            // costRule is commented as colIndex 19 but follows entries commented
                            // 45 and 46. Its case, 65549, continues the int32 sequence.
                            ins.costRule = reader.ReadInt32();

                        }
                        break;

                    //type: costNum name:costNum colIndex:20
                    case 589838:
                        {
                            // Inside ReadStruct<costNum> the name refers to the type, while
                            // ins.costNum is the field. Both share the name, and the generic
                            // argument position resolves it as the type.
                            ins.costNum = reader.ReadStruct<costNum>(costNumDeserializeHandler);

                        }
                        break;

                    //type: int32 name:healRule colIndex:28
                     case 65551:
                        {
                            ins.healRule = reader.ReadInt32();

                        }
                        break;

                    //type: extraValue name:healEx colIndex:29
                    case 589840:
                        {
                            // healEx gets an extraValue from its own handler. healRule, read just
                            // before, is a separate int32, and this method does not link the two.
                            ins.healEx = reader.ReadStruct<extraValue>(extraValueDeserializeHandler);

                        }
                        break;

                    //type: exRule name:mpRule colIndex:30
                    case 589841:
                        {
                            // mpRule gets a whole exRule through the exRule handler, replacing any
                            // earlier value on ins.
                            ins.mpRule = reader.ReadStruct<exRule>(exRuleDeserializeHandler);

                        }
                        break;

                    //type: bool name:inherited colIndex:90
                    case 458770:
                        {
                            ins.inherited = reader.ReadBool();

                        }
                        break;

                    //type: limitInfo name:limitStudy colIndex:92
                    case 589843:
                        {
                            // limitStudy uses the same handler as limitTime. The two are
                            // distinguished only by their case values, 589833 and 589843.
                            ins.limitStudy = reader.ReadStruct<limitInfo>(limitInfoDeserializeHandler);

                        }
                        break;

                    //type: extraRuleValue name:useLimitTimes colIndex:95
                    case 589844:
                        {
                            // Each useLimitTimes tag reads one extraRuleValue and appends it.
                            // Three tags give three rules in stream order. The list must already
                            // exist on ins.
                            ins.useLimitTimes.Add(reader.ReadStruct<extraRuleValue>(extraRuleValueDeserializeHandler));

                        }
                        break;
                }
            }
        }
    }
}
