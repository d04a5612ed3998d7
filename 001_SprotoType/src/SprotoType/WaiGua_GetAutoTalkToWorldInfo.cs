/*
 * Defines a query whose request has no fields and whose reply returns an isOK flag, a list of
 * AutoTalkInfo entries, two more flags and an integer delay. The reply's setters mark tags in
 * has_field, encode writes only the marked ones, and the byte-array constructor runs decode to
 * fill the fields through those setters. The System.Collections.Generic import supplies the List
 * type used for the entry list.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
    /// <summary>
    /// Only groups the nested message types and stores nothing.
    /// </summary>
    public class WaiGua_GetAutoTalkToWorldInfo
    {
        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Zero fields, so the request has no properties and nothing for has_field to record.
            /// </summary>
            private static int max_field_count = 0;

            public request() : base(max_field_count) { }

            public request(byte[] buffer) : base(max_field_count, buffer){  decode(); }
        
            /// <summary>
            /// With no known tags, every tag in the input reaches the default branch and is
            /// discarded, so any extra data a peer sends is ignored.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)                                       
                    {
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }

            /// <summary>
            /// Opens and closes the serializer with nothing in between, which yields a message with
            /// no fields.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }

            

        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Five tags, 0 through 4, matching the five cases in decode.
            /// </summary>
            private static int max_field_count = 5;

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
                        case 1:
                            // Reads the entries as a list of AutoTalkInfo objects; how each entry
                            // is parsed belongs to that type.
                            list = deserialize.read_obj_list<AutoTalkInfo>();
                            break;
                        case 2:
                            talkFlg = deserialize.read_boolean();
                            break;
                        case 3:
                            colorTalkFlg = deserialize.read_boolean();
                            break;
                        case 4:
                            // The delay is read as a 64-bit integer; the protocol defines no unit.
                            delayTime = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }

            /// <summary>
            /// For example, a reply with isOK = true and delayTime = 5 set, but list never
            /// assigned, writes tags 0 and 4 only, and the receiver's HasList is false and list is
            /// null.
            /// </summary>
            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean(isOK, 0);
                }
                if (has_field.has_field (1)) {
                    // Encodes the list on tag 1 as AutoTalkInfo objects, and only when list was
                    // assigned.
                    this.serialize.write_obj<AutoTalkInfo>(list, 1);
                }
                if (has_field.has_field (2)) {
                    this.serialize.write_boolean(talkFlg, 2);
                }
                if (has_field.has_field (3)) {
                    this.serialize.write_boolean(colorTalkFlg, 3);
                }
                if (has_field.has_field (4)) {
                    this.serialize.write_integer(delayTime, 4);
                }
                return this.serialize.close();
            }

            

            /// <summary>
            /// The list starts as null, not empty, and stays null unless tag 1 is decoded or the
            /// setter is called.
            /// </summary>
            private bool _isOK;
            private List<AutoTalkInfo> _list;
            private bool _talkFlg;
            private bool _colorTalkFlg;
            private long _delayTime;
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
            /// <summary>
            /// The getter hands back the stored List reference, so entries added to it after
            /// assignment are part of what encode writes.
            /// </summary>
            public List<AutoTalkInfo> list
            {
                get
                {
                    
                    return _list;
                }
                // Marks tag 1 as present whatever the value, null included.
                set
                {
                    has_field.set_field(1, true);
                    _list = value;
                }
            }
            public bool HasList
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            /// <summary>
            /// Like the other bools here, it reads false when absent; HasTalkFlg tells the two
            /// cases apart.
            /// </summary>
            public bool talkFlg
            {
                get
                {
                    
                    return _talkFlg;
                }
                set
                {
                    has_field.set_field(2, true);
                    _talkFlg = value;
                }
            }
            public bool HasTalkFlg
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            public bool colorTalkFlg
            {
                get
                {
                    
                    return _colorTalkFlg;
                }
                set
                {
                    has_field.set_field(3, true);
                    _colorTalkFlg = value;
                }
            }
            public bool HasColorTalkFlg
            {
                get
                {
                    return has_field.has_field(3);
                }
            }
            /// <summary>
            /// Reads 0 when tag 4 was absent, and HasDelayTime separates that from an explicit
            /// zero.
            /// </summary>
            public long delayTime
            {
                get
                {
                    
                    return _delayTime;
                }
                set
                {
                    has_field.set_field(4, true);
                    _delayTime = value;
                }
            }
            public bool HasDelayTime
            {
                get
                {
                    return has_field.has_field(4);
                }
            }
        
        }
        public WaiGua_GetAutoTalkToWorldInfo() {}
    }
}
