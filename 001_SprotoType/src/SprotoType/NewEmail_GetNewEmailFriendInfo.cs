/*
 * Request and response for loading one friend's mail info. The request sends an integer id at tag
 * 0. The response returns a success flag at tag 0 and a single nested friendInfo at tag 1, which
 * holds its own dictionary of NewEmailfMsgInfo messages keyed by each message's msgUniqueIndex.
 * Setters mark presence, encode writes only present fields, and every type decodes straight from a
 * buffer, skipping unknown tags.
 */
using System.Collections.Generic;

namespace SprotoType
{
    public class NewEmail_GetNewEmailFriendInfo
    {
        /// <summary>
        /// Single-field request; with fRid unassigned, encode writes no fields.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 1;

            /// <summary>
            /// Stored at tag 0; HasFRid tells an id of 0 that was sent apart from one never set.
            /// </summary>
            private long _fRid;
            public long fRid
            {
                get { return _fRid; }
                set { base.has_field.set_field(0, true); _fRid = value; }
            }
            public bool HasFRid
            {
                get { return base.has_field.has_field(0); }
            }

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.fRid = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                base.serialize.open(stream);

                if (base.has_field.has_field(0))
                    base.serialize.write_integer(this.fRid, 0);

                return base.serialize.close();
            }
        }

        /// <summary>
        /// Unlike the black list response, this carries one friendInfo object rather than a map of
        /// them.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            /// <summary>
            /// A different type from the friendInfo nested in NewEmail_GetNewBlackList.response:
            /// here tag 1 is a message map, not a name, so the two must not be swapped.
            /// </summary>
            public class friendInfo : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Five fields, so presence indices 0 to 4 are used below.
                /// </summary>
                private static int max_field_count = 5;

                private long _uid;
                public long uid
                {
                    get { return _uid; }
                    set { base.has_field.set_field(0, true); _uid = value; }
                }
                public bool HasUid
                {
                    get { return base.has_field.has_field(0); }
                }

                /// <summary>
                /// Keys come from each message's msgUniqueIndex on decode, so a map built for
                /// encode should use those same values as keys.
                /// </summary>
                private Dictionary<long, NewEmailfMsgInfo> _msgList;
                public Dictionary<long, NewEmailfMsgInfo> msgList
                {
                    get { return _msgList; }
                    set { base.has_field.set_field(1, true); _msgList = value; }
                }
                public bool HasMsgList
                {
                    get { return base.has_field.has_field(1); }
                }

                private string _diyName;
                public string diyName
                {
                    get { return _diyName; }
                    set { base.has_field.set_field(2, true); _diyName = value; }
                }
                public bool HasDiyName
                {
                    get { return base.has_field.has_field(2); }
                }

                private long _addDate;
                public long addDate
                {
                    get { return _addDate; }
                    set { base.has_field.set_field(3, true); _addDate = value; }
                }
                public bool HasAddDate
                {
                    get { return base.has_field.has_field(3); }
                }

                /// <summary>
                /// Setting isSystem to false still marks tag 4 present, so it is sent.
                /// </summary>
                private bool _isSystem;
                public bool isSystem
                {
                    get { return _isSystem; }
                    set { base.has_field.set_field(4, true); _isSystem = value; }
                }
                public bool HasIsSystem
                {
                    get { return base.has_field.has_field(4); }
                }

                public friendInfo() : base(max_field_count)
                {
                }

                public friendInfo(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = base.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                this.uid = base.deserialize.read_integer();
                                break;
                            case 1:
                                // The key selector reads msgUniqueIndex from each decoded
                                // NewEmailfMsgInfo; a message lacking that field is keyed by its
                                // default, 0.
                                this.msgList = base.deserialize.read_map<long, NewEmailfMsgInfo>(msg => msg.msgUniqueIndex);
                                break;
                            case 2:
                                this.diyName = base.deserialize.read_string();
                                break;
                            case 3:
                                this.addDate = base.deserialize.read_integer();
                                break;
                            case 4:
                                this.isSystem = base.deserialize.read_boolean();
                                break;
                            default:
                                base.deserialize.read_unknow_data();
                                break;
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    base.serialize.open(stream);

                    if (base.has_field.has_field(0))
                        base.serialize.write_integer(this.uid, 0);

                    // The message map is written with the two-type-argument write_obj, matching
                    // read_map in decode.
                    if (base.has_field.has_field(1))
                        base.serialize.write_obj<long, NewEmailfMsgInfo>(this.msgList, 1);

                    if (base.has_field.has_field(2))
                        base.serialize.write_string(this.diyName, 2);

                    if (base.has_field.has_field(3))
                        base.serialize.write_integer(this.addDate, 3);

                    if (base.has_field.has_field(4))
                        base.serialize.write_boolean(this.isSystem, 4);

                    return base.serialize.close();
                }
            }

            private bool _isOK;
            public bool isOK
            {
                get { return _isOK; }
                set { base.has_field.set_field(0, true); _isOK = value; }
            }
            public bool HasIsOK
            {
                get { return base.has_field.has_field(0); }
            }

            /// <summary>
            /// The property name differs from its type name only in the case of the first letter;
            /// both refer to the nested friendInfo.
            /// </summary>
            private friendInfo _FriendInfo;
            public friendInfo FriendInfo
            {
                get { return _FriendInfo; }
                set { base.has_field.set_field(1, true); _FriendInfo = value; }
            }
            public bool HasFriendInfo
            {
                get { return base.has_field.has_field(1); }
            }

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            // read_obj builds the nested friendInfo, which in turn decodes its
                            // message map; without tag 1, FriendInfo stays null and HasFriendInfo
                            // is false.
                            this.FriendInfo = base.deserialize.read_obj<friendInfo>();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                base.serialize.open(stream);

                if (base.has_field.has_field(0))
                    base.serialize.write_boolean(this.isOK, 0);

                // The nested object is written as a whole, including whichever of its own five
                // fields are present.
                if (base.has_field.has_field(1))
                    base.serialize.write_obj(this.FriendInfo, 1);

                return base.serialize.close();
            }
        }
    }
}
