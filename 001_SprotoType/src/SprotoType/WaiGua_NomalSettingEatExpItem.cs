/*
 * Defines a request carrying a flag and a list of integers, plus a reply holding only isOK. Each
 * property setter marks its tag in has_field, encode writes only marked tags, and the byte-array
 * constructor runs decode to fill fields through those same setters. The list is a List<long>, so
 * the collections namespace is imported.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
    /// <summary>
    /// Only a container for the nested request and response types.
    /// </summary>
    public class WaiGua_NomalSettingEatExpItem
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Two tags, 0 and 1, one for the flag and one for the integer list.
            /// </summary>
            private static int max_field_count = 2;

            public request() : base(max_field_count) { }

            /// <summary>
            /// Decodes immediately, so the list is already populated, or still null, when
            /// construction returns.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer){  decode(); }
        
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)                                       
                    {
                        case 0:
                            autoEatExpItemFlg = deserialize.read_boolean();
                            break;
                        case 1:
                            // Tag 1 holds a whole list in one field, read as 64-bit integers.
                            eatTypeList = deserialize.read_integer_list();
                            break;
                        // Unknown tags are skipped, so later additions from a peer do not break
                        // this reader.
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }

            /// <summary>
            /// For example, setting only eatTypeList = [3, 7] writes tag 1 alone, and the receiver
            /// reads autoEatExpItemFlg as false with HasAutoEatExpItemFlg false.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean(autoEatExpItemFlg, 0);
                }
                if (has_field.has_field (1)) {
                    // Writes the whole list under tag 1 through the list form of write_integer.
                    this.serialize.write_integer(eatTypeList, 1);
                }
                return this.serialize.close();
            }

            

            private bool _autoEatExpItemFlg;
            /// <summary>
            /// Null until assigned or decoded; an empty list that was assigned is different,
            /// because its tag is marked.
            /// </summary>
            private List<long> _eatTypeList;
            public bool autoEatExpItemFlg
            {
                get
                {
                    
                    return _autoEatExpItemFlg;
                }
                set
                {
                    has_field.set_field(0, true);
                    _autoEatExpItemFlg = value;
                }
            }
            public bool HasAutoEatExpItemFlg
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            /// <summary>
            /// The stored reference is returned as is, so changing the list after assigning it
            /// changes what encode sends.
            /// </summary>
            public List<long> eatTypeList
            {
                get
                {
                    
                    return _eatTypeList;
                }
                set
                {
                    has_field.set_field(1, true);
                    _eatTypeList = value;
                }
            }
            public bool HasEatTypeList
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
        
        }

        /// <summary>
        /// Reply with a single isOK flag on tag 0; other tags are dropped when decoding.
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
            /// Emits tag 0 only when isOK was assigned, so a fresh reply encodes as an empty
            /// message.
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
        public WaiGua_NomalSettingEatExpItem() {}
    }
}
