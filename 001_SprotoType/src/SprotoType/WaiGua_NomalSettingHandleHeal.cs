/*
 * Encodes and decodes a nine-field request made of a skill-heal group on tags 0 to 4 (flag, skill
 * id, skill level and two integers), an item group on tags 5 and 6 (flag, integer) and a bag group
 * on tags 7 and 8 (flag, integer), together with a reply holding only isOK. Each setter records
 * its tag in has_field before storing the value, and encode writes just the recorded tags in
 * ascending order, so a caller can send any subset. The byte-array constructor runs decode, which
 * assigns known tags through the setters and discards unknown ones, so the Has properties show
 * what the input contained.
 */
using Sproto;

namespace SprotoType
{
    /// <summary>
    /// Only groups the nested request and response classes and holds no fields.
    /// </summary>
    public class WaiGua_NomalSettingHandleHeal
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Nine tags, 0 through 8, and the base receives this count from both constructors.
            /// </summary>
            private static int max_field_count = 9;

            public request() : base(max_field_count) { }

            /// <summary>
            /// Decodes on construction, so reading a property straight afterwards is valid.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer){  decode(); }
        
            protected override void decode()
            {
                int tag = -1;
                // read_tag returning -1 is the only exit, and each pass handles exactly one tag.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)                                       
                    {
                        case 0:
                            autoRoleSkillHealFlg = deserialize.read_boolean();
                            break;
                        case 1:
                            // Skill id and level arrive on separate tags, so either can be present
                            // without the other, and the code does not link them.
                            autoRoleSkillHealSkillId = deserialize.read_integer();
                            break;
                        case 2:
                            autoRoleSkillHealSkillLevel = deserialize.read_integer();
                            break;
                        case 3:
                            // Tags 3 and 4 are two separate integers, one named for the role and
                            // one for the pet, with no range check in this type.
                            autoRoleSkillHealRolePer = deserialize.read_integer();
                            break;
                        case 4:
                            autoRoleSkillHealPetPer = deserialize.read_integer();
                            break;
                        case 5:
                            // Tags 5 and 6 form the item group: a flag and its integer, each sent
                            // independently.
                            autoItemMpFlg = deserialize.read_boolean();
                            break;
                        case 6:
                            autoItemMpPer = deserialize.read_integer();
                            break;
                        case 7:
                            // Tags 7 and 8 form the bag group, again as a flag plus an integer.
                            autoUseMpItemBagFullFlg = deserialize.read_boolean();
                            break;
                        case 8:
                            autoUseMpItemBagFullNum = deserialize.read_integer();
                            break;
                        // Discards tags above 8 or otherwise unknown, so they set no field and
                        // mark no Has property.
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }

            /// <summary>
            /// For example, setting only autoRoleSkillHealFlg = true and autoRoleSkillHealSkillId =
            /// 12 writes tags 0 and 1, and on the receiver autoRoleSkillHealSkillLevel reads 0 with
            /// HasAutoRoleSkillHealSkillLevel false.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean(autoRoleSkillHealFlg, 0);
                }
                if (has_field.has_field (1)) {
                    this.serialize.write_integer(autoRoleSkillHealSkillId, 1);
                }
                if (has_field.has_field (2)) {
                    this.serialize.write_integer(autoRoleSkillHealSkillLevel, 2);
                }
                if (has_field.has_field (3)) {
                    this.serialize.write_integer(autoRoleSkillHealRolePer, 3);
                }
                if (has_field.has_field (4)) {
                    this.serialize.write_integer(autoRoleSkillHealPetPer, 4);
                }
                // Whether tag 5 is written does not depend on the heal group above; each field's
                // own mark decides.
                if (has_field.has_field (5)) {
                    this.serialize.write_boolean(autoItemMpFlg, 5);
                }
                if (has_field.has_field (6)) {
                    this.serialize.write_integer(autoItemMpPer, 6);
                }
                if (has_field.has_field (7)) {
                    this.serialize.write_boolean(autoUseMpItemBagFullFlg, 7);
                }
                if (has_field.has_field (8)) {
                    this.serialize.write_integer(autoUseMpItemBagFullNum, 8);
                }
                // The int from close is returned to the caller unchanged.
                return this.serialize.close();
            }

            

            /// <summary>
            /// All nine backing fields start at false or 0 and keep those values until a setter
            /// runs.
            /// </summary>
            private bool _autoRoleSkillHealFlg;
            private long _autoRoleSkillHealSkillId;
            private long _autoRoleSkillHealSkillLevel;
            private long _autoRoleSkillHealRolePer;
            private long _autoRoleSkillHealPetPer;
            private bool _autoItemMpFlg;
            private long _autoItemMpPer;
            private bool _autoUseMpItemBagFullFlg;
            private long _autoUseMpItemBagFullNum;
            /// <summary>
            /// Reads false both when unset and when sent as false; only HasAutoRoleSkillHealFlg
            /// separates the two.
            /// </summary>
            public bool autoRoleSkillHealFlg
            {
                get
                {
                    
                    return _autoRoleSkillHealFlg;
                }
                set
                {
                    has_field.set_field(0, true);
                    _autoRoleSkillHealFlg = value;
                }
            }
            public bool HasAutoRoleSkillHealFlg
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            /// <summary>
            /// Carried as a 64-bit integer; 0 here may mean unset, so check
            /// HasAutoRoleSkillHealSkillId.
            /// </summary>
            public long autoRoleSkillHealSkillId
            {
                get
                {
                    
                    return _autoRoleSkillHealSkillId;
                }
                set
                {
                    has_field.set_field(1, true);
                    _autoRoleSkillHealSkillId = value;
                }
            }
            public bool HasAutoRoleSkillHealSkillId
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            public long autoRoleSkillHealSkillLevel
            {
                get
                {
                    
                    return _autoRoleSkillHealSkillLevel;
                }
                set
                {
                    has_field.set_field(2, true);
                    _autoRoleSkillHealSkillLevel = value;
                }
            }
            public bool HasAutoRoleSkillHealSkillLevel
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            /// <summary>
            /// Stored as a plain long with no bounds, so any value the sender sets is passed
            /// through unchanged.
            /// </summary>
            public long autoRoleSkillHealRolePer
            {
                get
                {
                    
                    return _autoRoleSkillHealRolePer;
                }
                set
                {
                    has_field.set_field(3, true);
                    _autoRoleSkillHealRolePer = value;
                }
            }
            public bool HasAutoRoleSkillHealRolePer
            {
                get
                {
                    return has_field.has_field(3);
                }
            }
            public long autoRoleSkillHealPetPer
            {
                get
                {
                    
                    return _autoRoleSkillHealPetPer;
                }
                set
                {
                    has_field.set_field(4, true);
                    _autoRoleSkillHealPetPer = value;
                }
            }
            public bool HasAutoRoleSkillHealPetPer
            {
                get
                {
                    return has_field.has_field(4);
                }
            }
            /// <summary>
            /// First field of the item group; setting it marks tag 5 and nothing else.
            /// </summary>
            public bool autoItemMpFlg
            {
                get
                {
                    
                    return _autoItemMpFlg;
                }
                set
                {
                    has_field.set_field(5, true);
                    _autoItemMpFlg = value;
                }
            }
            public bool HasAutoItemMpFlg
            {
                get
                {
                    return has_field.has_field(5);
                }
            }
            public long autoItemMpPer
            {
                get
                {
                    
                    return _autoItemMpPer;
                }
                set
                {
                    has_field.set_field(6, true);
                    _autoItemMpPer = value;
                }
            }
            public bool HasAutoItemMpPer
            {
                get
                {
                    return has_field.has_field(6);
                }
            }
            /// <summary>
            /// Setting this flag does not also mark its count field on tag 8, so the count must be
            /// set separately to be sent.
            /// </summary>
            public bool autoUseMpItemBagFullFlg
            {
                get
                {
                    
                    return _autoUseMpItemBagFullFlg;
                }
                set
                {
                    has_field.set_field(7, true);
                    _autoUseMpItemBagFullFlg = value;
                }
            }
            public bool HasAutoUseMpItemBagFullFlg
            {
                get
                {
                    return has_field.has_field(7);
                }
            }
            /// <summary>
            /// Highest tag in the request; a new field would take tag 9 and require max_field_count
            /// to become 10.
            /// </summary>
            public long autoUseMpItemBagFullNum
            {
                get
                {
                    
                    return _autoUseMpItemBagFullNum;
                }
                set
                {
                    has_field.set_field(8, true);
                    _autoUseMpItemBagFullNum = value;
                }
            }
            public bool HasAutoUseMpItemBagFullNum
            {
                get
                {
                    return has_field.has_field(8);
                }
            }
        
        }

        /// <summary>
        /// Same one-flag reply as the other messages in this set, with isOK on tag 0.
        /// </summary>
        public class response : SprotoTypeBase
        {
            private static int max_field_count = 1;

            public response() : base(max_field_count) { }

            public response(byte[] buffer) : base(max_field_count, buffer){  decode(); }
        
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)                                       
                    {
                        case 0:
                            isOK = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes isOK only when it was assigned; a reply nobody filled in encodes with no
            /// fields.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean(isOK, 0);
                }
                return this.serialize.close();
            }

            

            private bool _isOK;
            public bool isOK
            {
                get
                {
                    
                    return _isOK;
                }
                set
                {
                    has_field.set_field(0, true);
                    _isOK = value;
                }
            }
            public bool HasIsOK
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
        
        }
        public WaiGua_NomalSettingHandleHeal() {}
    }
}
