/*
 * Carries a request with two parallel groups of settings, one for the role on tags 0 to 3 and one
 * for the pet on tags 4 to 7, and a reply holding only isOK. Each group has a flag, two strings
 * and an integer. Setting a property records its tag in has_field, and encode emits only recorded
 * tags, so a caller can send a partial update. Decoding a byte array goes through the same
 * setters, so after construction the Has properties show exactly which tags appeared in the input,
 * apart from any unknown ones, which are dropped.
 */
using Sproto;

namespace SprotoType
{
    /// <summary>
    /// Only a container: the wire format lives entirely in the nested request and response classes.
    /// </summary>
    public class WaiGua_FastBattleSettingMpSkillChange
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Eight tags, 0 through 7, match the eight cases in decode and the eight checks in
            /// encode.
            /// </summary>
            private static int max_field_count = 8;

            public request() : base(max_field_count) { }

            /// <summary>
            /// The buffer constructor both stores the bytes through the base and calls decode, so
            /// there is no separate parse step for callers.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer){  decode(); }
        
            protected override void decode()
            {
                int tag = -1;
                // Tags may come in any order and each one is handled on its own; a tag that
                // repeats ends with its last value, because the setter simply overwrites.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)                                       
                    {
                        // Tags 0 to 3 belong to the role group, in the order flag, primary string,
                        // extra string, integer.
                        case 0:
                            mpRoleCmdFlg = deserialize.read_boolean();
                            break;
                        case 1:
                            mpRoleCmdArg = deserialize.read_string();
                            break;
                        case 2:
                            mpRoleCmdArgEx = deserialize.read_string();
                            break;
                        case 3:
                            mpRoleMpRolePer = deserialize.read_integer();
                            break;
                        // Tags 4 to 7 repeat the role group's layout for the pet, so the tag
                        // offset between matching role and pet fields is always 4.
                        case 4:
                            mpPetCmdFlg = deserialize.read_boolean();
                            break;
                        case 5:
                            mpPetCmdArg = deserialize.read_string();
                            break;
                        case 6:
                            mpPetCmdArgEx = deserialize.read_string();
                            break;
                        case 7:
                            mpPetMpRolePer = deserialize.read_integer();
                            break;
                        // Skipping unknown tags keeps this type readable when a newer peer has
                        // added fields past tag 7.
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }

            /// <summary>
            /// Each tag is checked separately, so a caller that sets, say, only mpPetCmdFlg and
            /// mpPetMpRolePer sends just tags 4 and 7, and the receiver sees every role field as
            /// absent.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean(mpRoleCmdFlg, 0);
                }
                if (has_field.has_field (1)) {
                    // A string property set to null is still marked present, so write_string
                    // receives that null as given.
                    this.serialize.write_string(mpRoleCmdArg, 1);
                }
                if (has_field.has_field (2)) {
                    this.serialize.write_string(mpRoleCmdArgEx, 2);
                }
                if (has_field.has_field (3)) {
                    this.serialize.write_integer(mpRoleMpRolePer, 3);
                }
                if (has_field.has_field (4)) {
                    this.serialize.write_boolean(mpPetCmdFlg, 4);
                }
                if (has_field.has_field (5)) {
                    this.serialize.write_string(mpPetCmdArg, 5);
                }
                if (has_field.has_field (6)) {
                    this.serialize.write_string(mpPetCmdArgEx, 6);
                }
                if (has_field.has_field (7)) {
                    this.serialize.write_integer(mpPetMpRolePer, 7);
                }
                // The value close returns is handed back unchanged to the caller of encode.
                return this.serialize.close();
            }

            

            /// <summary>
            /// Backing fields start at their language defaults (false, null or 0), which the
            /// getters return until a setter runs.
            /// </summary>
            private bool _mpRoleCmdFlg;
            private string _mpRoleCmdArg;
            private string _mpRoleCmdArgEx;
            private long _mpRoleMpRolePer;
            private bool _mpPetCmdFlg;
            private string _mpPetCmdArg;
            private string _mpPetCmdArgEx;
            private long _mpPetMpRolePer;
            public bool mpRoleCmdFlg
            {
                get
                {
                    
                    return _mpRoleCmdFlg;
                }
                set
                {
                    has_field.set_field(0, true);
                    _mpRoleCmdFlg = value;
                }
            }
            public bool HasMpRoleCmdFlg
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            /// <summary>
            /// Returns null when unset, unlike the bool and long properties, which fall back to
            /// false and 0.
            /// </summary>
            public string mpRoleCmdArg
            {
                get
                {
                    
                    return _mpRoleCmdArg;
                }
                set
                {
                    has_field.set_field(1, true);
                    _mpRoleCmdArg = value;
                }
            }
            public bool HasMpRoleCmdArg
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            public string mpRoleCmdArgEx
            {
                get
                {
                    
                    return _mpRoleCmdArgEx;
                }
                set
                {
                    has_field.set_field(2, true);
                    _mpRoleCmdArgEx = value;
                }
            }
            public bool HasMpRoleCmdArgEx
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            /// <summary>
            /// Its name is used as it stands, and the value is carried as a 64-bit integer with no
            /// range check on either side.
            /// </summary>
            public long mpRoleMpRolePer
            {
                get
                {
                    
                    return _mpRoleMpRolePer;
                }
                set
                {
                    has_field.set_field(3, true);
                    _mpRoleMpRolePer = value;
                }
            }
            public bool HasMpRoleMpRolePer
            {
                get
                {
                    return has_field.has_field(3);
                }
            }
            /// <summary>
            /// First field of the pet group; it has its own tag, so it can be sent without any of
            /// the role fields.
            /// </summary>
            public bool mpPetCmdFlg
            {
                get
                {
                    
                    return _mpPetCmdFlg;
                }
                set
                {
                    has_field.set_field(4, true);
                    _mpPetCmdFlg = value;
                }
            }
            public bool HasMpPetCmdFlg
            {
                get
                {
                    return has_field.has_field(4);
                }
            }
            public string mpPetCmdArg
            {
                get
                {
                    
                    return _mpPetCmdArg;
                }
                set
                {
                    has_field.set_field(5, true);
                    _mpPetCmdArg = value;
                }
            }
            public bool HasMpPetCmdArg
            {
                get
                {
                    return has_field.has_field(5);
                }
            }
            public string mpPetCmdArgEx
            {
                get
                {
                    
                    return _mpPetCmdArgEx;
                }
                set
                {
                    has_field.set_field(6, true);
                    _mpPetCmdArgEx = value;
                }
            }
            public bool HasMpPetCmdArgEx
            {
                get
                {
                    return has_field.has_field(6);
                }
            }
            /// <summary>
            /// Last tag, 7, so a new field would take tag 8 and require max_field_count to be
            /// raised to 9.
            /// </summary>
            public long mpPetMpRolePer
            {
                get
                {
                    
                    return _mpPetMpRolePer;
                }
                set
                {
                    has_field.set_field(7, true);
                    _mpPetMpRolePer = value;
                }
            }
            public bool HasMpPetMpRolePer
            {
                get
                {
                    return has_field.has_field(7);
                }
            }
        
        }

        /// <summary>
        /// Same single-flag reply shape as the other messages here; isOK travels on tag 0.
        /// </summary>
        public class response : SprotoTypeBase
        {
            private static int max_field_count = 1;

            public response() : base(max_field_count) { }

            /// <summary>
            /// Decodes immediately, so isOK is ready for reading once this constructor returns.
            /// </summary>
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
            /// An unset isOK is left out of the output completely rather than written as false.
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
        public WaiGua_FastBattleSettingMpSkillChange() {}
    }
}
