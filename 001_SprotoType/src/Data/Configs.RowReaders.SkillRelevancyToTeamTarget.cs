/*
 * Reads tabtoy binary config rows into Data objects. Each row or sub-struct type has its own
 * static Deserialize overload in the partial Configs class. Every overload loops over tags from
 * the DataReader, matches the whole tag value to pick a field, and calls the reader method for
 * that field's value kind. It stops when ReadTag returns -1. Nested structs go through ReadStruct
 * with a handler property that lazily caches a delegate to the matching overload, so reading a
 * parent such as TaskDefine also drives the waitInfo, taskCondition, taskReward and taskNavigate
 * readers. Each overload only assigns into the instance it is given, so a field whose tag never
 * appears keeps whatever value it had before the call.
 */
using tabtoy;

namespace Data
{
    public partial class Configs
    {
        /// <summary>
        /// Lazily built delegate for the incExtraRule overload. SkillRelevancyDefine passes it to
        /// ReadStruct once per incBattleExtraRule element, so caching avoids creating a new
        /// delegate for every element.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.incExtraRule> incExtraRuleDeserializeHandler
        {
            get
            {
                // The null check makes the first get create the delegate. Every later get returns
                // the same stored instance.
                if (_incExtraRuleDeserializeHandler == null)
                {
                    // The method group Deserialize binds to the overload whose first parameter is
                    // Data.incExtraRule, because the target type is
                    // DeserializeHandler<Data.incExtraRule>. The other overloads cannot match it.
                    _incExtraRuleDeserializeHandler = Deserialize;
                }
                return _incExtraRuleDeserializeHandler;
            }
        }

        /// <summary>
        /// Fills ins until the reader signals the end with tag -1. Each case value is the field
        /// index plus a multiple of 65536, and the multiple agrees with the read call. Here 1 ×
        /// 65536 goes with ReadInt32 and 5 × 65536 goes with ReadFloat. For example, 327681 = 5 ×
        /// 65536 + 1 is field 1 read as a float.
        /// </summary>
        public static void Deserialize(Data.incExtraRule ins, tabtoy.DataReader reader)
        {
            // Starts at -1 only to declare the variable; the loop condition overwrites it before
            // any use.
            int tag = -1;
            // ReadTag is called before every value. The assignment inside the condition both
            // stores the tag for the switch and ends the loop when the result is -1. A tag that
            // matches no case reads no value in this method and goes straight to the next ReadTag.
            while (-1 != (tag = reader.ReadTag()))
            {
                // Cases compare the full tag, so both the index and the 65536 multiple must match.
                // An index carried with the wrong multiple falls through the switch.
                switch (tag)
                {
                    //rule(0,1)
                    case 65536:
                        {
                            // A scalar field takes the most recent value. If the same tag appears
                            // twice, the second read overwrites the first.
                            ins.rule = reader.ReadInt32();
                        }
                        break;
                    //para1(1,1)
                    case 327681:
                        {
                            // Tag 327681 has 5 in its upper part, unlike the 1 used by rule above.
                            // That is why this field and the next three para fields use ReadFloat
                            // rather than ReadInt32.
                            ins.para1 = reader.ReadFloat();
                        }
                        break;
                    //para2(2,1)
                    case 327682:
                        {
                            ins.para2 = reader.ReadFloat();
                        }
                        break;
                    //para3(3,1)
                    case 327683:
                        {
                            ins.para3 = reader.ReadFloat();
                        }
                        break;
                    //para4(4,1)
                    case 327684:
                        {
                            ins.para4 = reader.ReadFloat();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for SkillRelevancyDefine, following the same lazy pattern: the first get
        /// stores the delegate and later gets return it.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.SkillRelevancyDefine> SkillRelevancyDefineDeserializeHandler
        {
            get
            {
                if (_SkillRelevancyDefineDeserializeHandler == null)
                {
                    _SkillRelevancyDefineDeserializeHandler = Deserialize;
                }
                return _SkillRelevancyDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads one SkillRelevancyDefine row. ID is 64-bit: 131072 = 2 × 65536 + 0, and that 2
        /// multiple goes with ReadInt64 throughout this class. group, priority, skillType and
        /// decSkillAttr are Int32 at indexes 1, 2, 3 and 6.
        /// </summary>
        public static void Deserialize(Data.SkillRelevancyDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            // Same tag loop as every overload here; -1 ends this row only and does not end the
            // outer table.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,2)
                    case 131072:
                        {
                            ins.ID = reader.ReadInt64();
                        }
                        break;
                    //group(1,1)
                    case 65537:
                        {
                            ins.group = reader.ReadInt32();
                        }
                        break;
                    //priority(2,1)
                    case 65538:
                        {
                            ins.priority = reader.ReadInt32();
                        }
                        break;
                    //skillType(3,1)
                    case 65539:
                        {
                            ins.skillType = reader.ReadInt32();
                        }
                        break;
                    //incBattleExtraRule(4,5)
                    case 589828:
                        {
                            // List field. Each occurrence of tag 589828 (9 × 65536 + 4) reads one
                            // nested incExtraRule with ReadStruct and the cached handler, then
                            // appends it. List order therefore follows stream order. A row with no
                            // such tag adds nothing to the list.
                            ins.incBattleExtraRule.Add(reader.ReadStruct<Data.incExtraRule>(incExtraRuleDeserializeHandler));
                        }
                        break;
                    //decBattleExtraRule(5,1)
                    case 65541:
                        {
                            // Unlike incBattleExtraRule, this list holds plain Int32 values, with
                            // one value appended for each tag 65541 (65536 + 5).
                            ins.decBattleExtraRule.Add(reader.ReadInt32());
                        }
                        break;
                    //decSkillAttr(6,1)
                    case 65542:
                        {
                            // Scalar Int32 at index 6; a repeated tag replaces the earlier value
                            // instead of adding one.
                            ins.decSkillAttr = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for attrfix, created on the first get.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.attrfix> attrfixDeserializeHandler
        {
            get
            {
                if (_attrfixDeserializeHandler == null)
                {
                    _attrfixDeserializeHandler = Deserialize;
                }
                return _attrfixDeserializeHandler;
            }
        }

        /// <summary>
        /// attrfix mixes three value kinds. Tags in the 6 × 65536 range use ReadString, tags in the
        /// 1 × 65536 range use ReadInt32, and tags in the 7 × 65536 range use ReadBool. Example:
        /// 458754 = 7 × 65536 + 2 is field 2, rideFlg, read as a bool.
        /// </summary>
        public static void Deserialize(Data.attrfix ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //attrType(0,3)
                    case 393216:
                        {
                            // Tag 393216 = 6 × 65536 + 0: field 0 read as a string.
                            ins.attrType = reader.ReadString();
                        }
                        break;
                    //attrNum(1,1)
                    case 65537:
                        {
                            ins.attrNum = reader.ReadInt32();
                        }
                        break;
                    //rideFlg(2,4)
                    case 458754:
                        {
                            ins.rideFlg = reader.ReadBool();
                        }
                        break;
                    //attrNumRule(3,1)
                    case 65539:
                        {
                            // Index 3 returns to the Int32 range after the bool at index 2; only
                            // the full tag value decides the read call, not the position of the
                            // field.
                            ins.attrNumRule = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for statusEffect. SkillStatusDefine uses it to fill its statusEffect
        /// list.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.statusEffect> statusEffectDeserializeHandler
        {
            get
            {
                if (_statusEffectDeserializeHandler == null)
                {
                    _statusEffectDeserializeHandler = Deserialize;
                }
                return _statusEffectDeserializeHandler;
            }
        }

        /// <summary>
        /// Field indexes run 1 to 8 for the Int32 parameters, 0 for statusType and 9 for
        /// setStandby. The order of cases in the switch has no effect, because each tag is matched
        /// by value and the fields can arrive in any order.
        /// </summary>
        public static void Deserialize(Data.statusEffect ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            // The loop reads all present fields of one statusEffect; ReadStruct in the parent
            // decides when this overload is entered.
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //para1(1,1)
                    case 65537:
                        {
                            ins.para1 = reader.ReadInt32();
                        }
                        break;
                    //para2(2,1)
                    case 65538:
                        {
                            ins.para2 = reader.ReadInt32();
                        }
                        break;
                    //para3(3,1)
                    case 65539:
                        {
                            ins.para3 = reader.ReadInt32();
                        }
                        break;
                    //para4(4,1)
                    case 65540:
                        {
                            ins.para4 = reader.ReadInt32();
                        }
                        break;
                    //para5(5,1)
                    case 65541:
                        {
                            ins.para5 = reader.ReadInt32();
                        }
                        break;
                    //para6(6,1)
                    case 65542:
                        {
                            ins.para6 = reader.ReadInt32();
                        }
                        break;
                    //para7(7,1)
                    case 65543:
                        {
                            ins.para7 = reader.ReadInt32();
                        }
                        break;
                    //effectCount(8,1)
                    case 65544:
                        {
                            // effectCount at index 8 is the last Int32 here: 65544 = 65536 + 8.
                            ins.effectCount = reader.ReadInt32();
                        }
                        break;
                    //statusType(0,4)
                    case 524288:
                        {
                            // Tag 524288 = 8 × 65536 + 0 is field 0, read through ReadEnum. The
                            // generic argument, statusEffectType, sets which enum the value is
                            // read as.
                            ins.statusType = reader.ReadEnum<Data.statusEffectType>();
                        }
                        break;
                    //setStandby(9,4)
                    case 458761:
                        {
                            // 458761 = 7 × 65536 + 9: field 9 read as a bool.
                            ins.setStandby = reader.ReadBool();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for statusExtraRule, created on the first get and reused afterwards.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.statusExtraRule> statusExtraRuleDeserializeHandler
        {
            get
            {
                if (_statusExtraRuleDeserializeHandler == null)
                {
                    _statusExtraRuleDeserializeHandler = Deserialize;
                }
                return _statusExtraRuleDeserializeHandler;
            }
        }

        /// <summary>
        /// All four fields are Int32, with tags 65536 to 65539 for indexes 0 to 3. incExtraRule, by
        /// contrast, reads its para fields as floats.
        /// </summary>
        public static void Deserialize(Data.statusExtraRule ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //rule(0,1)
                    case 65536:
                        {
                            ins.rule = reader.ReadInt32();
                        }
                        break;
                    //para1(1,1)
                    case 65537:
                        {
                            ins.para1 = reader.ReadInt32();
                        }
                        break;
                    //para2(2,1)
                    case 65538:
                        {
                            ins.para2 = reader.ReadInt32();
                        }
                        break;
                    //para3(3,1)
                    case 65539:
                        {
                            ins.para3 = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for buffEffect. SkillStatusDefine passes it to ReadStruct for its single
        /// effect field.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.buffEffect> buffEffectDeserializeHandler
        {
            get
            {
                if (_buffEffectDeserializeHandler == null)
                {
                    _buffEffectDeserializeHandler = Deserialize;
                }
                return _buffEffectDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads three fields: effectId as Int32 at index 0, type as an effectType enum at index 1,
        /// and particlId as Int32 at index 2.
        /// </summary>
        public static void Deserialize(Data.buffEffect ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //effectId(0,1)
                    case 65536:
                        {
                            ins.effectId = reader.ReadInt32();
                        }
                        break;
                    //type(1,4)
                    case 524289:
                        {
                            // 524289 = 8 × 65536 + 1: field 1 read as an enum, so the index and
                            // the value kind both come from one tag.
                            ins.type = reader.ReadEnum<Data.effectType>();
                        }
                        break;
                    //particlId(2,1)
                    case 65538:
                        {
                            ins.particlId = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for SkillStatusDefine rows, created on the first get.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.SkillStatusDefine> SkillStatusDefineDeserializeHandler
        {
            get
            {
                if (_SkillStatusDefineDeserializeHandler == null)
                {
                    _SkillStatusDefineDeserializeHandler = Deserialize;
                }
                return _SkillStatusDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads a status row. It takes an Int32 ID, six strings in the 6 × 65536 range at indexes
        /// 1 to 6, one nested buffEffect, an Int32 buffType and a list of statusEffect structs.
        /// Fields keep their prior values when their tags are absent.
        /// </summary>
        public static void Deserialize(Data.SkillStatusDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,1)
                    case 65536:
                        {
                            ins.ID = reader.ReadInt32();
                        }
                        break;
                    //nameCn(1,3)
                    case 393217:
                        {
                            // 393217 = 6 × 65536 + 1; the string fields that follow step the low
                            // part from 2 to 6.
                            ins.nameCn = reader.ReadString();
                        }
                        break;
                    //nameTn(2,3)
                    case 393218:
                        {
                            ins.nameTn = reader.ReadString();
                        }
                        break;
                    //descCn(3,3)
                    case 393219:
                        {
                            ins.descCn = reader.ReadString();
                        }
                        break;
                    //descTn(4,3)
                    case 393220:
                        {
                            ins.descTn = reader.ReadString();
                        }
                        break;
                    //icon(5,3)
                    case 393221:
                        {
                            ins.icon = reader.ReadString();
                        }
                        break;
                    //imageId(6,3)
                    case 393222:
                        {
                            ins.imageId = reader.ReadString();
                        }
                        break;
                    //effect(7,5)
                    case 589831:
                        {
                            // A single struct field, not a list. Each tag 589831 (9 × 65536 + 7)
                            // replaces effect with a newly read buffEffect, so only the last one
                            // in the stream is kept.
                            ins.effect = reader.ReadStruct<Data.buffEffect>(buffEffectDeserializeHandler);
                        }
                        break;
                    //buffType(8,1)
                    case 65544:
                        {
                            // Int32 at index 8 placed between the two struct fields; 65544 = 65536
                            // + 8.
                            ins.buffType = reader.ReadInt32();
                        }
                        break;
                    //statusEffect(9,5)
                    case 589833:
                        {
                            // The list form: each tag 589833 (9 × 65536 + 9) reads another
                            // statusEffect through its cached handler and appends it.
                            ins.statusEffect.Add(reader.ReadStruct<Data.statusEffect>(statusEffectDeserializeHandler));
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for SkinDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.SkinDefine> SkinDefineDeserializeHandler
        {
            get
            {
                if (_SkinDefineDeserializeHandler == null)
                {
                    _SkinDefineDeserializeHandler = Deserialize;
                }
                return _SkinDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Every numeric field here is 64-bit. ID, name, icon and attrId use the 2 × 65536 range
        /// and ReadInt64, while isRideImage and useful are bools in the 7 × 65536 range.
        /// </summary>
        public static void Deserialize(Data.SkinDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,2)
                    case 131072:
                        {
                            ins.ID = reader.ReadInt64();
                        }
                        break;
                    //name(1,2)
                    case 131073:
                        {
                            // name is read as an Int64 number, not as a string. Any code that
                            // consumes it must treat it as a number.
                            ins.name = reader.ReadInt64();
                        }
                        break;
                    //icon(2,2)
                    case 131074:
                        {
                            ins.icon = reader.ReadInt64();
                        }
                        break;
                    //isRideImage(3,4)
                    case 458755:
                        {
                            // 458755 = 7 × 65536 + 3: index 3 read as a bool.
                            ins.isRideImage = reader.ReadBool();
                        }
                        break;
                    //attrId(4,2)
                    case 131076:
                        {
                            ins.attrId = reader.ReadInt64();
                        }
                        break;
                    //useful(5,4)
                    case 458757:
                        {
                            // 458757 = 7 × 65536 + 5: the second bool, useful, at index 5.
                            ins.useful = reader.ReadBool();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for SpineRoleDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.SpineRoleDefine> SpineRoleDefineDeserializeHandler
        {
            get
            {
                if (_SpineRoleDefineDeserializeHandler == null)
                {
                    _SpineRoleDefineDeserializeHandler = Deserialize;
                }
                return _SpineRoleDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Apart from the Int32 ID and the single spineAmiPath string, every field from index 2 to
        /// 11 is a list of strings. All of them share the 6 × 65536 range, so only the low part of
        /// the tag tells them apart. For example, 393218 is arm (index 2) and 393227 is wing (index
        /// 11).
        /// </summary>
        public static void Deserialize(Data.SpineRoleDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,1)
                    case 65536:
                        {
                            ins.ID = reader.ReadInt32();
                        }
                        break;
                    //spineAmiPath(1,3)
                    case 393217:
                        {
                            // A scalar string: a second tag 393217 replaces it instead of adding
                            // to it.
                            ins.spineAmiPath = reader.ReadString();
                        }
                        break;
                    //arm(2,3)
                    case 393218:
                        {
                            // Each occurrence adds one string. body through wing below use the
                            // same pattern, each with its own index.
                            ins.arm.Add(reader.ReadString());
                        }
                        break;
                    //body(3,3)
                    case 393219:
                        {
                            ins.body.Add(reader.ReadString());
                        }
                        break;
                    //bottoms(4,3)
                    case 393220:
                        {
                            ins.bottoms.Add(reader.ReadString());
                        }
                        break;
                    //finger(5,3)
                    case 393221:
                        {
                            ins.finger.Add(reader.ReadString());
                        }
                        break;
                    //head(6,3)
                    case 393222:
                        {
                            ins.head.Add(reader.ReadString());
                        }
                        break;
                    //jacket(7,3)
                    case 393223:
                        {
                            ins.jacket.Add(reader.ReadString());
                        }
                        break;
                    //leg(8,3)
                    case 393224:
                        {
                            ins.leg.Add(reader.ReadString());
                        }
                        break;
                    //weapon(9,3)
                    case 393225:
                        {
                            ins.weapon.Add(reader.ReadString());
                        }
                        break;
                    //whole(10,3)
                    case 393226:
                        {
                            // 393226 = 6 × 65536 + 10: index 10, the second-to-last list.
                            ins.whole.Add(reader.ReadString());
                        }
                        break;
                    //wing(11,3)
                    case 393227:
                        {
                            ins.wing.Add(reader.ReadString());
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for SpineSkinDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.SpineSkinDefine> SpineSkinDefineDeserializeHandler
        {
            get
            {
                if (_SpineSkinDefineDeserializeHandler == null)
                {
                    _SpineSkinDefineDeserializeHandler = Deserialize;
                }
                return _SpineSkinDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads an Int32 ID, three strings at indexes 1 to 3, and an Int32 role at index 4 (65540
        /// = 65536 + 4).
        /// </summary>
        public static void Deserialize(Data.SpineSkinDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,1)
                    case 65536:
                        {
                            ins.ID = reader.ReadInt32();
                        }
                        break;
                    //nameCn(1,3)
                    case 393217:
                        {
                            ins.nameCn = reader.ReadString();
                        }
                        break;
                    //nameTn(2,3)
                    case 393218:
                        {
                            ins.nameTn = reader.ReadString();
                        }
                        break;
                    //skinPath(3,3)
                    case 393219:
                        {
                            // skinPath is a single string at index 3, so a repeated tag keeps only
                            // the last value.
                            ins.skinPath = reader.ReadString();
                        }
                        break;
                    //role(4,1)
                    case 65540:
                        {
                            ins.role = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for suitEffect. SuitDefine uses it for every element of its effect list.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.suitEffect> suitEffectDeserializeHandler
        {
            get
            {
                if (_suitEffectDeserializeHandler == null)
                {
                    _suitEffectDeserializeHandler = Deserialize;
                }
                return _suitEffectDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads skillId, skillLevel and suitCount as Int32, and suitDes as Int64 at tag 131074 = 2
        /// × 65536 + 2.
        /// </summary>
        public static void Deserialize(Data.suitEffect ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //skillId(0,1)
                    case 65536:
                        {
                            ins.skillId = reader.ReadInt32();
                        }
                        break;
                    //skillLevel(1,1)
                    case 65537:
                        {
                            ins.skillLevel = reader.ReadInt32();
                        }
                        break;
                    //suitDes(2,2)
                    case 131074:
                        {
                            ins.suitDes = reader.ReadInt64();
                        }
                        break;
                    //suitCount(3,1)
                    case 65539:
                        {
                            // suitCount at index 3 switches back to Int32 after the Int64 at index
                            // 2.
                            ins.suitCount = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for SuitDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.SuitDefine> SuitDefineDeserializeHandler
        {
            get
            {
                if (_SuitDefineDeserializeHandler == null)
                {
                    _SuitDefineDeserializeHandler = Deserialize;
                }
                return _SuitDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads a suit row. ID is Int32 and name is Int64. effect and allSuit are lists: the first
        /// holds nested suitEffect structs and the second holds Int32 values.
        /// </summary>
        public static void Deserialize(Data.SuitDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,1)
                    case 65536:
                        {
                            ins.ID = reader.ReadInt32();
                        }
                        break;
                    //name(1,2)
                    case 131073:
                        {
                            ins.name = reader.ReadInt64();
                        }
                        break;
                    //effect(2,5)
                    case 589826:
                        {
                            // Each tag 589826 (9 × 65536 + 2) reads one suitEffect and appends it,
                            // so a suit with several effects carries that many tags.
                            ins.effect.Add(reader.ReadStruct<Data.suitEffect>(suitEffectDeserializeHandler));
                        }
                        break;
                    //allSuit(3,1)
                    case 65539:
                        {
                            // One Int32 is appended per tag 65539; the list grows in stream order.
                            ins.allSuit.Add(reader.ReadInt32());
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for systemBuffType, created on the first get.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.systemBuffType> systemBuffTypeDeserializeHandler
        {
            get
            {
                if (_systemBuffTypeDeserializeHandler == null)
                {
                    _systemBuffTypeDeserializeHandler = Deserialize;
                }
                return _systemBuffTypeDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads type as a systemBuffTypeValue enum at index 0 (524288) and begin and over as Int32
        /// at indexes 1 and 2. The switch lists begin first, but case order does not affect which
        /// field a tag fills.
        /// </summary>
        public static void Deserialize(Data.systemBuffType ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //begin(1,1)
                    case 65537:
                        {
                            ins.begin = reader.ReadInt32();
                        }
                        break;
                    //type(0,4)
                    case 524288:
                        {
                            // ReadEnum is typed by systemBuffTypeValue, not by the field's name.
                            ins.type = reader.ReadEnum<Data.systemBuffTypeValue>();
                        }
                        break;
                    //over(2,1)
                    case 65538:
                        {
                            ins.over = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for SystemBuffDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.SystemBuffDefine> SystemBuffDefineDeserializeHandler
        {
            get
            {
                if (_SystemBuffDefineDeserializeHandler == null)
                {
                    _SystemBuffDefineDeserializeHandler = Deserialize;
                }
                return _SystemBuffDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Only tag 65536 (ID, Int32 index 0) is handled. Any other tag in a SystemBuffDefine row
        /// reads no value in this method.
        /// </summary>
        public static void Deserialize(Data.SystemBuffDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,1)
                    case 65536:
                        {
                            ins.ID = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for taskCondition. TaskDefine reads through it twice: for the condition
        /// list and for the single conditionEx field.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.taskCondition> taskConditionDeserializeHandler
        {
            get
            {
                if (_taskConditionDeserializeHandler == null)
                {
                    _taskConditionDeserializeHandler = Deserialize;
                }
                return _taskConditionDeserializeHandler;
            }
        }

        /// <summary>
        /// 24 fields at indexes 0 to 23, all in the 1 × 65536 Int32 range except three bools at
        /// indexes 1, 2 and 18. For example, 65559 = 65536 + 23 is reheatTimes, the highest index.
        /// </summary>
        public static void Deserialize(Data.taskCondition ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //itemId(0,1)
                    case 65536:
                        {
                            ins.itemId = reader.ReadInt32();
                        }
                        break;
                    //itemBind(1,4)
                    case 458753:
                        {
                            // 458753 = 7 × 65536 + 1: the first of two adjacent bools.
                            ins.itemBind = reader.ReadBool();
                        }
                        break;
                    //itemBanPubDepot(2,4)
                    case 458754:
                        {
                            ins.itemBanPubDepot = reader.ReadBool();
                        }
                        break;
                    //itemNum(3,1)
                    case 65539:
                        {
                            // Index 3 returns to Int32; 65539 = 65536 + 3.
                            ins.itemNum = reader.ReadInt32();
                        }
                        break;
                    //petDna(4,1)
                    case 65540:
                        {
                            ins.petDna = reader.ReadInt32();
                        }
                        break;
                    //petId(5,1)
                    case 65541:
                        {
                            ins.petId = reader.ReadInt32();
                        }
                        break;
                    //petNum(6,1)
                    case 65542:
                        {
                            ins.petNum = reader.ReadInt32();
                        }
                        break;
                    //petImage(7,1)
                    case 65543:
                        {
                            ins.petImage = reader.ReadInt32();
                        }
                        break;
                    //petLevel(8,1)
                    case 65544:
                        {
                            ins.petLevel = reader.ReadInt32();
                        }
                        break;
                    //petTrans(9,1)
                    case 65545:
                        {
                            ins.petTrans = reader.ReadInt32();
                        }
                        break;
                    //petPoint(10,1)
                    case 65546:
                        {
                            ins.petPoint = reader.ReadInt32();
                        }
                        break;
                    //monsterId(11,1)
                    case 65547:
                        {
                            ins.monsterId = reader.ReadInt32();
                        }
                        break;
                    //monsterNum(12,1)
                    case 65548:
                        {
                            ins.monsterNum = reader.ReadInt32();
                        }
                        break;
                    //trans(13,1)
                    case 65549:
                        {
                            ins.trans = reader.ReadInt32();
                        }
                        break;
                    //level(14,1)
                    case 65550:
                        {
                            ins.level = reader.ReadInt32();
                        }
                        break;
                    //fightNpcId(15,1)
                    case 65551:
                        {
                            ins.fightNpcId = reader.ReadInt32();
                        }
                        break;
                    //fightCount(16,1)
                    case 65552:
                        {
                            ins.fightCount = reader.ReadInt32();
                        }
                        break;
                    //stone(17,1)
                    case 65553:
                        {
                            ins.stone = reader.ReadInt32();
                        }
                        break;
                    //noDelItem(18,4)
                    case 458770:
                        {
                            // 458770 = 7 × 65536 + 18: the third bool, between the Int32 stone at
                            // 17 and map at 19.
                            ins.noDelItem = reader.ReadBool();
                        }
                        break;
                    //map(19,1)
                    case 65555:
                        {
                            ins.map = reader.ReadInt32();
                        }
                        break;
                    //x(20,1)
                    case 65556:
                        {
                            ins.x = reader.ReadInt32();
                        }
                        break;
                    //y(21,1)
                    case 65557:
                        {
                            ins.y = reader.ReadInt32();
                        }
                        break;
                    //roleLevel(22,1)
                    case 65558:
                        {
                            ins.roleLevel = reader.ReadInt32();
                        }
                        break;
                    //reheatTimes(23,1)
                    case 65559:
                        {
                            ins.reheatTimes = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for npcWarpInfo, created on the first get.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.npcWarpInfo> npcWarpInfoDeserializeHandler
        {
            get
            {
                if (_npcWarpInfoDeserializeHandler == null)
                {
                    _npcWarpInfoDeserializeHandler = Deserialize;
                }
                return _npcWarpInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads map, x and y as Int32 from tags 65536 to 65538 (indexes 0 to 2).
        /// </summary>
        public static void Deserialize(Data.npcWarpInfo ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //map(0,1)
                    case 65536:
                        {
                            ins.map = reader.ReadInt32();
                        }
                        break;
                    //x(1,1)
                    case 65537:
                        {
                            ins.x = reader.ReadInt32();
                        }
                        break;
                    //y(2,1)
                    case 65538:
                        {
                            ins.y = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for taskReward. Three TaskDefine lists share this single delegate:
        /// reward, randomItemReward and randomPetReward.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.taskReward> taskRewardDeserializeHandler
        {
            get
            {
                if (_taskRewardDeserializeHandler == null)
                {
                    _taskRewardDeserializeHandler = Deserialize;
                }
                return _taskRewardDeserializeHandler;
            }
        }

        /// <summary>
        /// Indexes 0 to 15 are Int32 (tags 65536 to 65551), and indexes 16 to 18 are strings (tags
        /// 393232 to 393234). For example, 393232 = 6 × 65536 + 16 is aruaStr.
        /// </summary>
        public static void Deserialize(Data.taskReward ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //itemId(0,1)
                    case 65536:
                        {
                            ins.itemId = reader.ReadInt32();
                        }
                        break;
                    //itemNum(1,1)
                    case 65537:
                        {
                            ins.itemNum = reader.ReadInt32();
                        }
                        break;
                    //petId(2,1)
                    case 65538:
                        {
                            ins.petId = reader.ReadInt32();
                        }
                        break;
                    //petNum(3,1)
                    case 65539:
                        {
                            ins.petNum = reader.ReadInt32();
                        }
                        break;
                    //stone(4,1)
                    case 65540:
                        {
                            ins.stone = reader.ReadInt32();
                        }
                        break;
                    //egg(5,1)
                    case 65541:
                        {
                            ins.egg = reader.ReadInt32();
                        }
                        break;
                    //transAdd(6,1)
                    case 65542:
                        {
                            ins.transAdd = reader.ReadInt32();
                        }
                        break;
                    //active(7,1)
                    case 65543:
                        {
                            ins.active = reader.ReadInt32();
                        }
                        break;
                    //gold(8,1)
                    case 65544:
                        {
                            // gold, denar and lockDenar follow at indexes 8 to 10, all read as
                            // Int32.
                            ins.gold = reader.ReadInt32();
                        }
                        break;
                    //denar(9,1)
                    case 65545:
                        {
                            ins.denar = reader.ReadInt32();
                        }
                        break;
                    //lockDenar(10,1)
                    case 65546:
                        {
                            ins.lockDenar = reader.ReadInt32();
                        }
                        break;
                    //partnerId(11,1)
                    case 65547:
                        {
                            ins.partnerId = reader.ReadInt32();
                        }
                        break;
                    //exp(12,1)
                    case 65548:
                        {
                            ins.exp = reader.ReadInt32();
                        }
                        break;
                    //guildBuildPoint(13,1)
                    case 65549:
                        {
                            ins.guildBuildPoint = reader.ReadInt32();
                        }
                        break;
                    //guildActivePoint(14,1)
                    case 65550:
                        {
                            ins.guildActivePoint = reader.ReadInt32();
                        }
                        break;
                    //guildDedicationPoint(15,1)
                    case 65551:
                        {
                            ins.guildDedicationPoint = reader.ReadInt32();
                        }
                        break;
                    //aruaStr(16,3)
                    case 393232:
                        {
                            // The first string in this struct; the index keeps counting from the
                            // Int32 fields rather than restarting at 0.
                            ins.aruaStr = reader.ReadString();
                        }
                        break;
                    //skinStr(17,3)
                    case 393233:
                        {
                            ins.skinStr = reader.ReadString();
                        }
                        break;
                    //tileStr(18,3)
                    case 393234:
                        {
                            ins.tileStr = reader.ReadString();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for taskNavigate. TaskDefine uses it for each element of its taskNavigate
        /// list.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.taskNavigate> taskNavigateDeserializeHandler
        {
            get
            {
                if (_taskNavigateDeserializeHandler == null)
                {
                    _taskNavigateDeserializeHandler = Deserialize;
                }
                return _taskNavigateDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads map, x and y as Int32 at indexes 0 to 2, plus fly as a bool at index 3 (458755 = 7
        /// × 65536 + 3).
        /// </summary>
        public static void Deserialize(Data.taskNavigate ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //map(0,1)
                    case 65536:
                        {
                            ins.map = reader.ReadInt32();
                        }
                        break;
                    //x(1,1)
                    case 65537:
                        {
                            ins.x = reader.ReadInt32();
                        }
                        break;
                    //y(2,1)
                    case 65538:
                        {
                            ins.y = reader.ReadInt32();
                        }
                        break;
                    //fly(3,4)
                    case 458755:
                        {
                            ins.fly = reader.ReadBool();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for taskBattle, created on the first get.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.taskBattle> taskBattleDeserializeHandler
        {
            get
            {
                if (_taskBattleDeserializeHandler == null)
                {
                    _taskBattleDeserializeHandler = Deserialize;
                }
                return _taskBattleDeserializeHandler;
            }
        }

        /// <summary>
        /// Two Int32 fields: monsterBattleId at 65536 (index 0) and map at 65537 (index 1).
        /// </summary>
        public static void Deserialize(Data.taskBattle ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //monsterBattleId(0,1)
                    case 65536:
                        {
                            ins.monsterBattleId = reader.ReadInt32();
                        }
                        break;
                    //map(1,1)
                    case 65537:
                        {
                            ins.map = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for waitInfo. TaskDefine reads each waitItem element through it.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.waitInfo> waitInfoDeserializeHandler
        {
            get
            {
                if (_waitInfoDeserializeHandler == null)
                {
                    _waitInfoDeserializeHandler = Deserialize;
                }
                return _waitInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads itemId and itemNum as Int32 at indexes 0 and 1.
        /// </summary>
        public static void Deserialize(Data.waitInfo ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //itemId(0,1)
                    case 65536:
                        {
                            ins.itemId = reader.ReadInt32();
                        }
                        break;
                    //itemNum(1,1)
                    case 65537:
                        {
                            ins.itemNum = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for waitPetInfo. TaskDefine uses it for its single waitPet field.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.waitPetInfo> waitPetInfoDeserializeHandler
        {
            get
            {
                if (_waitPetInfoDeserializeHandler == null)
                {
                    _waitPetInfoDeserializeHandler = Deserialize;
                }
                return _waitPetInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads four Int32 fields, petImage, petLevel, petTrans and petId, at tags 65536 to 65539.
        /// </summary>
        public static void Deserialize(Data.waitPetInfo ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //petImage(0,1)
                    case 65536:
                        {
                            ins.petImage = reader.ReadInt32();
                        }
                        break;
                    //petLevel(1,1)
                    case 65537:
                        {
                            ins.petLevel = reader.ReadInt32();
                        }
                        break;
                    //petTrans(2,1)
                    case 65538:
                        {
                            ins.petTrans = reader.ReadInt32();
                        }
                        break;
                    //petId(3,1)
                    case 65539:
                        {
                            ins.petId = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for TaskDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.TaskDefine> TaskDefineDeserializeHandler
        {
            get
            {
                if (_TaskDefineDeserializeHandler == null)
                {
                    _TaskDefineDeserializeHandler = Deserialize;
                }
                return _TaskDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// The largest reader here, with 31 fields at indexes 0 to 30. It mixes scalars, lists of
        /// Int32 and Int64 values, and five nested struct types, each read through its own cached
        /// handler. ID is Int64 (131072), while most numeric scalars are Int32.
        /// </summary>
        public static void Deserialize(Data.TaskDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,2)
                    case 131072:
                        {
                            ins.ID = reader.ReadInt64();
                        }
                        break;
                    //nameCn(1,3)
                    case 393217:
                        {
                            // Names and explanation texts are strings at indexes 1 to 4 (393217 to
                            // 393220).
                            ins.nameCn = reader.ReadString();
                        }
                        break;
                    //nameTn(2,3)
                    case 393218:
                        {
                            ins.nameTn = reader.ReadString();
                        }
                        break;
                    //explandCn(3,3)
                    case 393219:
                        {
                            ins.explandCn = reader.ReadString();
                        }
                        break;
                    //explandTn(4,3)
                    case 393220:
                        {
                            ins.explandTn = reader.ReadString();
                        }
                        break;
                    //group(5,1)
                    case 65541:
                        {
                            ins.group = reader.ReadInt32();
                        }
                        break;
                    //step(6,1)
                    case 65542:
                        {
                            ins.step = reader.ReadInt32();
                        }
                        break;
                    //loop(7,1)
                    case 65543:
                        {
                            ins.loop = reader.ReadInt32();
                        }
                        break;
                    //type(8,1)
                    case 65544:
                        {
                            ins.type = reader.ReadInt32();
                        }
                        break;
                    //finishTasks(9,1)
                    case 65545:
                        {
                            // List of Int32: each tag 65545 (65536 + 9) appends one value.
                            ins.finishTasks.Add(reader.ReadInt32());
                        }
                        break;
                    //clean(10,1)
                    case 65546:
                        {
                            ins.clean = reader.ReadInt32();
                        }
                        break;
                    //startScript(11,1)
                    case 65547:
                        {
                            ins.startScript = reader.ReadInt32();
                        }
                        break;
                    //startNpc(12,1)
                    case 65548:
                        {
                            ins.startNpc = reader.ReadInt32();
                        }
                        break;
                    //endScript(13,1)
                    case 65549:
                        {
                            ins.endScript = reader.ReadInt32();
                        }
                        break;
                    //endNpc(14,1)
                    case 65550:
                        {
                            ins.endNpc = reader.ReadInt32();
                        }
                        break;
                    //waitPet(15,5)
                    case 589839:
                        {
                            // A single struct: tag 589839 = 9 × 65536 + 15 replaces waitPet, so
                            // only the last one read is kept.
                            ins.waitPet = reader.ReadStruct<Data.waitPetInfo>(waitPetInfoDeserializeHandler);
                        }
                        break;
                    //waitItem(16,5)
                    case 589840:
                        {
                            // A list of waitInfo: each tag 589840 (index 16) appends one element.
                            ins.waitItem.Add(reader.ReadStruct<Data.waitInfo>(waitInfoDeserializeHandler));
                        }
                        break;
                    //condition(17,5)
                    case 589841:
                        {
                            // condition and conditionEx both read taskCondition with the same
                            // handler. Here each tag 589841 (index 17) appends to a list.
                            ins.condition.Add(reader.ReadStruct<Data.taskCondition>(taskConditionDeserializeHandler));
                        }
                        break;
                    //conditionEx(18,5)
                    case 589842:
                        {
                            // Tag 589842 (index 18) fills the single conditionEx field instead,
                            // replacing any earlier value rather than appending.
                            ins.conditionEx = reader.ReadStruct<Data.taskCondition>(taskConditionDeserializeHandler);
                        }
                        break;
                    //reward(19,5)
                    case 589843:
                        {
                            // reward, randomItemReward and randomPetReward are separate lists of
                            // the same struct. They differ only in the index part of the tag: 19,
                            // 20 and 21 (589843 to 589845).
                            ins.reward.Add(reader.ReadStruct<Data.taskReward>(taskRewardDeserializeHandler));
                        }
                        break;
                    //randomItemReward(20,5)
                    case 589844:
                        {
                            ins.randomItemReward.Add(reader.ReadStruct<Data.taskReward>(taskRewardDeserializeHandler));
                        }
                        break;
                    //randomPetReward(21,5)
                    case 589845:
                        {
                            ins.randomPetReward.Add(reader.ReadStruct<Data.taskReward>(taskRewardDeserializeHandler));
                        }
                        break;
                    //taskTopic(22,2)
                    case 131094:
                        {
                            // A list of Int64 values: 131094 = 2 × 65536 + 22, with one ReadInt64
                            // appended per tag.
                            ins.taskTopic.Add(reader.ReadInt64());
                        }
                        break;
                    //taskNavigate(23,5)
                    case 589847:
                        {
                            // Each tag 589847 (index 23) appends one taskNavigate read through its
                            // cached handler.
                            ins.taskNavigate.Add(reader.ReadStruct<Data.taskNavigate>(taskNavigateDeserializeHandler));
                        }
                        break;
                    //taskBeginSliceChat(24,1)
                    case 65560:
                        {
                            ins.taskBeginSliceChat = reader.ReadInt32();
                        }
                        break;
                    //taskEndSliceChat(25,1)
                    case 65561:
                        {
                            ins.taskEndSliceChat = reader.ReadInt32();
                        }
                        break;
                    //taskBeginVideo(26,3)
                    case 393242:
                        {
                            // Strings at indexes 26 and 27 (393242, 393243), between Int32 fields.
                            ins.taskBeginVideo = reader.ReadString();
                        }
                        break;
                    //taskEndVideo(27,3)
                    case 393243:
                        {
                            ins.taskEndVideo = reader.ReadString();
                        }
                        break;
                    //taskPrompt(28,1)
                    case 65564:
                        {
                            ins.taskPrompt = reader.ReadInt32();
                        }
                        break;
                    //IsNavigation(29,4)
                    case 458781:
                        {
                            // Bools at indexes 29 and 30: 458781 = 7 × 65536 + 29 and 458782 = 7 ×
                            // 65536 + 30.
                            ins.IsNavigation = reader.ReadBool();
                        }
                        break;
                    //isImportant(30,4)
                    case 458782:
                        {
                            ins.isImportant = reader.ReadBool();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for taskexinfo. TaskExplanDefine fills three lists with it: reward,
        /// needinfo and marketNeed.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.taskexinfo> taskexinfoDeserializeHandler
        {
            get
            {
                if (_taskexinfoDeserializeHandler == null)
                {
                    _taskexinfoDeserializeHandler = Deserialize;
                }
                return _taskexinfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads currencyType as a taskinfoexcurrencyEnum at index 0 (524288) and ten Int32 fields
        /// at indexes 1 to 10 (65537 to 65546).
        /// </summary>
        public static void Deserialize(Data.taskexinfo ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //currencyType(0,4)
                    case 524288:
                        {
                            // ReadEnum is typed by taskinfoexcurrencyEnum; the tag only marks the
                            // value as an enum at index 0.
                            ins.currencyType = reader.ReadEnum<Data.taskinfoexcurrencyEnum>();
                        }
                        break;
                    //currencyValue(1,1)
                    case 65537:
                        {
                            ins.currencyValue = reader.ReadInt32();
                        }
                        break;
                    //petId(2,1)
                    case 65538:
                        {
                            ins.petId = reader.ReadInt32();
                        }
                        break;
                    //itemId(3,1)
                    case 65539:
                        {
                            ins.itemId = reader.ReadInt32();
                        }
                        break;
                    //level(4,1)
                    case 65540:
                        {
                            ins.level = reader.ReadInt32();
                        }
                        break;
                    //itemNum(5,1)
                    case 65541:
                        {
                            ins.itemNum = reader.ReadInt32();
                        }
                        break;
                    //stone(6,1)
                    case 65542:
                        {
                            ins.stone = reader.ReadInt32();
                        }
                        break;
                    //active(7,1)
                    case 65543:
                        {
                            ins.active = reader.ReadInt32();
                        }
                        break;
                    //gold(8,1)
                    case 65544:
                        {
                            ins.gold = reader.ReadInt32();
                        }
                        break;
                    //denar(9,1)
                    case 65545:
                        {
                            ins.denar = reader.ReadInt32();
                        }
                        break;
                    //lockDenar(10,1)
                    case 65546:
                        {
                            ins.lockDenar = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for TaskExplanDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.TaskExplanDefine> TaskExplanDefineDeserializeHandler
        {
            get
            {
                if (_TaskExplanDefineDeserializeHandler == null)
                {
                    _TaskExplanDefineDeserializeHandler = Deserialize;
                }
                return _TaskExplanDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads ID and explan as Int64 (131072, 131075) and the two names as strings. It also
        /// reads three taskexinfo lists at indexes 4, 5 and 7, with the bool is182Task at index 6
        /// between them.
        /// </summary>
        public static void Deserialize(Data.TaskExplanDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,2)
                    case 131072:
                        {
                            ins.ID = reader.ReadInt64();
                        }
                        break;
                    //nameCn(1,3)
                    case 393217:
                        {
                            ins.nameCn = reader.ReadString();
                        }
                        break;
                    //nameTn(2,3)
                    case 393218:
                        {
                            ins.nameTn = reader.ReadString();
                        }
                        break;
                    //explan(3,2)
                    case 131075:
                        {
                            // explan is a number read with ReadInt64, not a string, even though
                            // the names next to it are strings.
                            ins.explan = reader.ReadInt64();
                        }
                        break;
                    //reward(4,5)
                    case 589828:
                        {
                            // reward and needinfo use the same handler. Their tags, 589828 and
                            // 589829, differ only in the index.
                            ins.reward.Add(reader.ReadStruct<Data.taskexinfo>(taskexinfoDeserializeHandler));
                        }
                        break;
                    //needinfo(5,5)
                    case 589829:
                        {
                            ins.needinfo.Add(reader.ReadStruct<Data.taskexinfo>(taskexinfoDeserializeHandler));
                        }
                        break;
                    //is182Task(6,4)
                    case 458758:
                        {
                            // 458758 = 7 × 65536 + 6: the only bool in this row.
                            ins.is182Task = reader.ReadBool();
                        }
                        break;
                    //marketNeed(7,5)
                    case 589831:
                        {
                            // Index 7 comes after the bool, and each tag 589831 appends one more
                            // taskexinfo to marketNeed.
                            ins.marketNeed.Add(reader.ReadStruct<Data.taskexinfo>(taskexinfoDeserializeHandler));
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for TeamCountLimitInfo, created on the first get.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.TeamCountLimitInfo> TeamCountLimitInfoDeserializeHandler
        {
            get
            {
                if (_TeamCountLimitInfoDeserializeHandler == null)
                {
                    _TeamCountLimitInfoDeserializeHandler = Deserialize;
                }
                return _TeamCountLimitInfoDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads two bools, sameMap and sameGuild (458752, 458753, indexes 0 and 1), and two Int32
        /// fields, level and trans (65538, 65539, indexes 2 and 3).
        /// </summary>
        public static void Deserialize(Data.TeamCountLimitInfo ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //sameMap(0,4)
                    case 458752:
                        {
                            ins.sameMap = reader.ReadBool();
                        }
                        break;
                    //sameGuild(1,4)
                    case 458753:
                        {
                            ins.sameGuild = reader.ReadBool();
                        }
                        break;
                    //level(2,1)
                    case 65538:
                        {
                            ins.level = reader.ReadInt32();
                        }
                        break;
                    //trans(3,1)
                    case 65539:
                        {
                            ins.trans = reader.ReadInt32();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for TeamCountLimitDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.TeamCountLimitDefine> TeamCountLimitDefineDeserializeHandler
        {
            get
            {
                if (_TeamCountLimitDefineDeserializeHandler == null)
                {
                    _TeamCountLimitDefineDeserializeHandler = Deserialize;
                }
                return _TeamCountLimitDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads an Int32 ID at index 0, then four bools at indexes 1 to 4 (458753 to 458756). A
        /// missing bool tag leaves that flag as it was before the call.
        /// </summary>
        public static void Deserialize(Data.TeamCountLimitDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,1)
                    case 65536:
                        {
                            ins.ID = reader.ReadInt32();
                        }
                        break;
                    //noTaskNavigate(1,4)
                    case 458753:
                        {
                            ins.noTaskNavigate = reader.ReadBool();
                        }
                        break;
                    //noExcape(2,4)
                    case 458754:
                        {
                            ins.noExcape = reader.ReadBool();
                        }
                        break;
                    //banPetBook(3,4)
                    case 458755:
                        {
                            ins.banPetBook = reader.ReadBool();
                        }
                        break;
                    //banWatchVideo(4,4)
                    case 458756:
                        {
                            ins.banWatchVideo = reader.ReadBool();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Cached handler for TeamTargetDefine rows.
        /// </summary>
        static tabtoy.DeserializeHandler<Data.TeamTargetDefine> TeamTargetDefineDeserializeHandler
        {
            get
            {
                if (_TeamTargetDefineDeserializeHandler == null)
                {
                    _TeamTargetDefineDeserializeHandler = Deserialize;
                }
                return _TeamTargetDefineDeserializeHandler;
            }
        }

        /// <summary>
        /// Reads ID as Int32 (65536) and name as Int64 (131073 = 2 × 65536 + 1). Any other tag
        /// reads no value here.
        /// </summary>
        public static void Deserialize(Data.TeamTargetDefine ins, tabtoy.DataReader reader)
        {
            int tag = -1;
            while (-1 != (tag = reader.ReadTag()))
            {
                switch (tag)
                {
                    //ID(0,1)
                    case 65536:
                        {
                            ins.ID = reader.ReadInt32();
                        }
                        break;
                    //name(1,2)
                    case 131073:
                        {
                            ins.name = reader.ReadInt64();
                        }
                        break;
                }
            }
        }
    }
}
