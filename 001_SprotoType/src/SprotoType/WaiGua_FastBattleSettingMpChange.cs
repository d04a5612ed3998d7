/*
 * Defines the request and reply messages for one exchange, each a Sproto type that stores its
 * values in private fields behind properties whose setters also mark that field's tag as present.
 * A sender sets properties and calls encode, which writes only the marked tags, in ascending tag
 * order. A receiver builds the type from a byte array, and that constructor runs decode, which
 * reads tags until the reader returns -1 and assigns each value through the same setters. The
 * request carries one flag and one integer, and the response carries only isOK.
 */
using Sproto;

namespace SprotoType
{
    /// <summary>
    /// Holds no state of its own and only groups the nested request and response types under one
    /// message name.
    /// </summary>
    public class WaiGua_FastBattleSettingMpChange
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Equals the number of tags the request handles (0 and 1) and is passed to the base by
            /// both constructors.
            /// </summary>
            private static int max_field_count = 2;

            public request() : base(max_field_count) { }

            /// <summary>
            /// Decodes straight away, so a request built this way is fully populated when the
            /// constructor returns.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer){  decode(); }
        
            protected override void decode()
            {
                int tag = -1;
                // Tags arrive one at a time, and a return of -1 from read_tag ends the loop.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)                                       
                    {
                        case 0:
                            MpRoleItemFlg = deserialize.read_boolean();
                            break;
                        case 1:
                            MpRoleItemPer = deserialize.read_integer();
                            break;
                        // Tags this type does not know are read and discarded, so a peer that
                        // sends extra fields does not break decoding.
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }

            /// <summary>
            /// For example, if only MpRoleItemPer = 30 was set, tag 0 is skipped and tag 1 is
            /// written alone, so on the receiving side HasMpRoleItemFlg is false and MpRoleItemFlg
            /// reads as its default, false.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean(MpRoleItemFlg, 0);
                }
                if (has_field.has_field (1)) {
                    this.serialize.write_integer(MpRoleItemPer, 1);
                }
                // The int that close reports is passed back unchanged as encode's result.
                return this.serialize.close();
            }

            

            private bool _MpRoleItemFlg;
            private long _MpRoleItemPer;
            /// <summary>
            /// Reads false when never set, so callers must check HasMpRoleItemFlg to tell an
            /// explicit false from an absent field.
            /// </summary>
            public bool MpRoleItemFlg
            {
                get
                {
                    
                    return _MpRoleItemFlg;
                }
                set
                {
                    has_field.set_field(0, true);
                    _MpRoleItemFlg = value;
                }
            }
            public bool HasMpRoleItemFlg
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            public long MpRoleItemPer
            {
                get
                {
                    
                    return _MpRoleItemPer;
                }
                set
                {
                    has_field.set_field(1, true);
                    _MpRoleItemPer = value;
                }
            }
            public bool HasMpRoleItemPer
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
        
        }

        /// <summary>
        /// Reply to the request above, with a single isOK flag on tag 0, so max_field_count is 1.
        /// </summary>
        public class response : SprotoTypeBase
        {
            private static int max_field_count = 1;

            public response() : base(max_field_count) { }

            /// <summary>
            /// Any tag other than 0 in the buffer is skipped by decode, which leaves isOK and
            /// HasIsOK untouched.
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
        public WaiGua_FastBattleSettingMpChange() {}
    }
}
