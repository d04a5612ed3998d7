/*
 * Encodes and decodes a request made of two setting groups, a role group on tags 0 to 3 (flag, two
 * strings, integer) and an item group on tags 4 and 5 (flag, integer), together with a reply
 * holding only isOK. Property setters record their tag in has_field, and encode writes a tag only
 * when it is recorded. The byte-array constructor runs decode, which sends every known tag through
 * those setters and discards unknown ones. The Has properties therefore report what the caller
 * set, or what the input actually contained.
 */
using Sproto;

namespace SprotoType
{
    /// <summary>
    /// Holds no data itself and only names the pair of nested message types.
    /// </summary>
    public class WaiGua_FastBattleSettingReviveSkillChange
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Six tags, 0 through 5, are handled, and this count goes to the base in both
            /// constructors.
            /// </summary>
            private static int max_field_count = 6;

            public request() : base(max_field_count) { }

            /// <summary>
            /// Parses at once, so a request built from bytes needs no further call before its
            /// properties are read.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer){  decode(); }
        
            protected override void decode()
            {
                int tag = -1;
                // The loop ends only when read_tag returns -1, and every pass either assigns a
                // known field or skips an unknown one.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)                                       
                    {
                        case 0:
                            reviveRoleFlg = deserialize.read_boolean();
                            break;
                        case 1:
                            reviveRoleCmdArg = deserialize.read_string();
                            break;
                        case 2:
                            reviveRoleCmdArgEx = deserialize.read_string();
                            break;
                        case 3:
                            // Tag 3 closes the role group, and the target rule is read as a 64-bit
                            // integer with no range check.
                            reviveTargetRule = deserialize.read_integer();
                            break;
                        // Tags 4 and 5 form the item group, which has a flag and a rule but no
                        // string arguments.
                        case 4:
                            reviveItemFlg = deserialize.read_boolean();
                            break;
                        case 5:
                            reviveItemTargetRule = deserialize.read_integer();
                            break;
                        // Unknown tags are consumed and dropped, so they neither stop the loop nor
                        // show up in any Has property.
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }

            /// <summary>
            /// Checks each tag on its own, so sending only reviveItemFlg = true produces just tag
            /// 4, and the receiver's HasReviveRoleFlg stays false.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean(reviveRoleFlg, 0);
                }
                if (has_field.has_field (1)) {
                    // A null reviveRoleCmdArg that was explicitly assigned still counts as present
                    // and is passed to write_string.
                    this.serialize.write_string(reviveRoleCmdArg, 1);
                }
                if (has_field.has_field (2)) {
                    this.serialize.write_string(reviveRoleCmdArgEx, 2);
                }
                if (has_field.has_field (3)) {
                    this.serialize.write_integer(reviveTargetRule, 3);
                }
                if (has_field.has_field (4)) {
                    this.serialize.write_boolean(reviveItemFlg, 4);
                }
                if (has_field.has_field (5)) {
                    this.serialize.write_integer(reviveItemTargetRule, 5);
                }
                // The result of close is returned unchanged.
                return this.serialize.close();
            }

            

            /// <summary>
            /// Until a setter runs, these keep their defaults: false for the flags, null for the
            /// strings and 0 for the rules.
            /// </summary>
            private bool _reviveRoleFlg;
            private string _reviveRoleCmdArg;
            private string _reviveRoleCmdArgEx;
            private long _reviveTargetRule;
            private bool _reviveItemFlg;
            private long _reviveItemTargetRule;
            /// <summary>
            /// A getter cannot tell unset from false, so HasReviveRoleFlg is the only way to know
            /// whether this was sent.
            /// </summary>
            public bool reviveRoleFlg
            {
                get
                {
                    
                    return _reviveRoleFlg;
                }
                set
                {
                    has_field.set_field(0, true);
                    _reviveRoleFlg = value;
                }
            }
            public bool HasReviveRoleFlg
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            public string reviveRoleCmdArg
            {
                get
                {
                    
                    return _reviveRoleCmdArg;
                }
                set
                {
                    has_field.set_field(1, true);
                    _reviveRoleCmdArg = value;
                }
            }
            public bool HasReviveRoleCmdArg
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            public string reviveRoleCmdArgEx
            {
                get
                {
                    
                    return _reviveRoleCmdArgEx;
                }
                set
                {
                    has_field.set_field(2, true);
                    _reviveRoleCmdArgEx = value;
                }
            }
            public bool HasReviveRoleCmdArgEx
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            /// <summary>
            /// Although it sits in the role group, its tag (3) is independent, so it can be sent
            /// without reviveRoleFlg.
            /// </summary>
            public long reviveTargetRule
            {
                get
                {
                    
                    return _reviveTargetRule;
                }
                set
                {
                    has_field.set_field(3, true);
                    _reviveTargetRule = value;
                }
            }
            public bool HasReviveTargetRule
            {
                get
                {
                    return has_field.has_field(3);
                }
            }
            public bool reviveItemFlg
            {
                get
                {
                    
                    return _reviveItemFlg;
                }
                set
                {
                    has_field.set_field(4, true);
                    _reviveItemFlg = value;
                }
            }
            public bool HasReviveItemFlg
            {
                get
                {
                    return has_field.has_field(4);
                }
            }
            /// <summary>
            /// Highest tag in use; adding a field here means using tag 6 and raising
            /// max_field_count to 7.
            /// </summary>
            public long reviveItemTargetRule
            {
                get
                {
                    
                    return _reviveItemTargetRule;
                }
                set
                {
                    has_field.set_field(5, true);
                    _reviveItemTargetRule = value;
                }
            }
            public bool HasReviveItemTargetRule
            {
                get
                {
                    return has_field.has_field(5);
                }
            }
        
        }

        /// <summary>
        /// The reply has a single isOK flag on tag 0; anything else in its buffer is skipped.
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
            /// Writes tag 0 only when isOK was assigned, so an untouched reply encodes with no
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
        public WaiGua_FastBattleSettingReviveSkillChange() {}
    }
}
