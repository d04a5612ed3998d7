/*
 * Request and response for fetching a black list. The request has no fields and encodes to an
 * empty message. The response carries a success flag at tag 0 and a dictionary of friendInfo
 * records at tag 1, where each decoded entry is keyed by the record's own uid. Each type marks
 * fields present through its setters, writes only present fields, and decodes straight from a
 * buffer.
 */
using System.Collections.Generic;

namespace SprotoType
{
    public class NewEmail_GetNewBlackList
    {
        /// <summary>
        /// Fieldless request: its encoding holds only what open and close produce.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Zero fields, so no presence index is ever used by this type.
            /// </summary>
            private static int max_field_count = 0;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// With no known tags, every tag read is skipped; decoding only checks that the buffer
            /// can be walked to its end.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    base.deserialize.read_unknow_data();
                }
            }

            /// <summary>
            /// Nothing is written between open and close, so every request of this type encodes the
            /// same way.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                base.serialize.open(stream);
                return base.serialize.close();
            }
        }

        /// <summary>
        /// Holds the outcome flag and the list entries keyed by user id.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            /// <summary>
            /// One black list entry with four fields: uid, name, headId and isOnline at tags 0 to
            /// 3.
            /// </summary>
            public class friendInfo : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 4;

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

                private string _name;
                public string name
                {
                    get { return _name; }
                    set { base.has_field.set_field(1, true); _name = value; }
                }
                public bool HasName
                {
                    get { return base.has_field.has_field(1); }
                }

                private long _headId;
                public long headId
                {
                    get { return _headId; }
                    set { base.has_field.set_field(2, true); _headId = value; }
                }
                public bool HasHeadId
                {
                    get { return base.has_field.has_field(2); }
                }

                private bool _isOnline;
                public bool isOnline
                {
                    get { return _isOnline; }
                    // isOnline = false still marks tag 3 present, so it is sent; only an
                    // unassigned flag is left out.
                    set { base.has_field.set_field(3, true); _isOnline = value; }
                }
                public bool HasIsOnline
                {
                    get { return base.has_field.has_field(3); }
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
                                this.name = base.deserialize.read_string();
                                break;
                            case 2:
                                this.headId = base.deserialize.read_integer();
                                break;
                            case 3:
                                this.isOnline = base.deserialize.read_boolean();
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

                    if (base.has_field.has_field(1))
                        base.serialize.write_string(this.name, 1);

                    if (base.has_field.has_field(2))
                        base.serialize.write_integer(this.headId, 2);

                    if (base.has_field.has_field(3))
                        base.serialize.write_boolean(this.isOnline, 3);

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
            /// Keys are set by decode from each entry's uid; when building this map for encode,
            /// keep each key equal to its value's uid, because decoding rebuilds keys from uid.
            /// </summary>
            private Dictionary<long, friendInfo> _blackList;
            public Dictionary<long, friendInfo> blackList
            {
                get { return _blackList; }
                set { base.has_field.set_field(1, true); _blackList = value; }
            }
            public bool HasBlackList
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
                            // read_map takes info => info.uid, so each key comes from the decoded
                            // record; an entry whose uid tag was absent gets key 0.
                            this.blackList = base.deserialize.read_map<long, friendInfo>(info => info.uid);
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

                // The dictionary goes through the two-type-argument write_obj overload, the
                // counterpart of read_map in decode.
                if (base.has_field.has_field(1))
                    base.serialize.write_obj<long, friendInfo>(this.blackList, 1);

                return base.serialize.close();
            }
        }
    }
}
