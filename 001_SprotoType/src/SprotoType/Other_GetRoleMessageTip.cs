/*
 * Defines the request and response structs for one remote call, built on the Sproto library's
 * SprotoTypeBase. The request has no fields, so encoding it writes an empty struct and decoding
 * skips whatever tags arrive. The response holds a success flag and a dictionary of per-role
 * entries. Each entry is a nested struct with one integer id and five boolean flags. Every
 * property setter records presence by tag in has_field, decode assigns through those setters, and
 * encode writes only the tags marked present. As a result, an object decoded from bytes re-encodes
 * with the same set of fields.
 */
using System.Collections.Generic;

namespace SprotoType
{
    /// <summary>
    /// The outer class holds no data of its own; it only groups the nested request and response
    /// types under one name.
    /// </summary>
    public class Other_GetRoleMessageTip
    {
        public Other_GetRoleMessageTip()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Zero presence slots, because this request defines no tags; every tag that decode
            /// meets falls to the default branch.
            /// </summary>
            static private int max_field_count = 0;
            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// The buffer goes to the base constructor first, so deserialize is reading from it by
            /// the time decode runs.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // read_tag yields -1 once the struct's fields are exhausted. Each other value is a
                // tag whose payload must be consumed before the next read_tag, which here is done
                // by read_unknow_data.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                        {
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Opens and immediately closes the serializer, so the encoded struct carries no
            /// fields; the int returned is whatever close reports.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }

        public class response : Sproto.SprotoTypeBase
        {

            /// <summary>
            /// One per-role entry. rid, at tag 0, also serves as the dictionary key when the
            /// response decodes its tag 1. An entry whose rid never arrived is therefore keyed
            /// under 0, the long default.
            /// </summary>
            public class roleMessageTipInfo : Sproto.SprotoTypeBase
            {
                private long _rid;
                private bool _havePVP;
                private bool _haveTrade;
                private bool _haveGuild;
                private bool _haveTeam;
                private bool _haveFriend;

                public long rid
                {
                    get{ return _rid; }
                    // Any assigned value, including 0 or false, marks the tag present. Nothing
                    // here clears the mark, so once a field is set it is always encoded.
                    set
                    {
                        has_field.set_field(0, true);
                        _rid = value;
                    }
                }

                /// <summary>
                /// Reports presence, not value: rid can read 0 while HasRid is false.
                /// </summary>
                public bool HasRid
                {
                    get{ return has_field.has_field(0); }
                }

                public bool havePVP
                {
                    get{ return _havePVP; }
                    set
                    {
                        has_field.set_field(1, true);
                        _havePVP = value;
                    }
                }

                public bool HasHavePVP
                {
                    get{ return has_field.has_field(1); }
                }

                public bool haveTrade
                {
                    get{ return _haveTrade; }
                    set
                    {
                        has_field.set_field(2, true);
                        _haveTrade = value;
                    }
                }

                public bool HasHaveTrade
                {
                    get{ return has_field.has_field(2); }
                }

                public bool haveGuild
                {
                    get{ return _haveGuild; }
                    set
                    {
                        has_field.set_field(3, true);
                        _haveGuild = value;
                    }
                }

                public bool HasHaveGuild
                {
                    get{ return has_field.has_field(3); }
                }

                public bool haveTeam
                {
                    get{ return _haveTeam; }
                    set
                    {
                        has_field.set_field(4, true);
                        _haveTeam = value;
                    }
                }

                public bool HasHaveTeam
                {
                    get{ return has_field.has_field(4); }
                }

                public bool haveFriend
                {
                    get{ return _haveFriend; }
                    set
                    {
                        has_field.set_field(5, true);
                        _haveFriend = value;
                    }
                }

                public bool HasHaveFriend
                {
                    get{ return has_field.has_field(5); }
                }

                /// <summary>
                /// Six slots for tags 0 to 5. A new field needs a tag below this count, or the
                /// count raised, plus matching tag numbers in its setter, Has property, decode case
                /// and encode write.
                /// </summary>
                static private int max_field_count = 6;
                public roleMessageTipInfo() : base(max_field_count)
                {
                }

                public roleMessageTipInfo(byte[] buffer) : base(max_field_count, buffer)
                {
                    decode();
                }

                /// <summary>
                /// Values are assigned through the property setters, so each tag that arrives is
                /// marked present. If a tag appears twice, the later read overwrites the earlier
                /// one.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                            {
                                rid = deserialize.read_integer();
                                break;
                            }
                            case 1:
                            {
                                havePVP = deserialize.read_boolean();
                                break;
                            }
                            case 2:
                            {
                                haveTrade = deserialize.read_boolean();
                                break;
                            }
                            case 3:
                            {
                                haveGuild = deserialize.read_boolean();
                                break;
                            }
                            case 4:
                            {
                                haveTeam = deserialize.read_boolean();
                                break;
                            }
                            case 5:
                            {
                                haveFriend = deserialize.read_boolean();
                                break;
                            }
                            // Tags above 5 are consumed and discarded, so they do not survive a
                            // decode-then-encode round trip.
                            default:
                            {
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);

                    // Each write is guarded by presence, so unset flags are left out of the stream
                    // rather than sent as false. The writes run in ascending tag order, matching
                    // the decode cases.
                    if (has_field.has_field(0))
                        this.serialize.write_integer(rid, 0);

                    if (has_field.has_field(1))
                        this.serialize.write_boolean(havePVP, 1);

                    if (has_field.has_field(2))
                        this.serialize.write_boolean(haveTrade, 2);

                    if (has_field.has_field(3))
                        this.serialize.write_boolean(haveGuild, 3);

                    if (has_field.has_field(4))
                        this.serialize.write_boolean(haveTeam, 4);

                    if (has_field.has_field(5))
                        this.serialize.write_boolean(haveFriend, 5);

                    return this.serialize.close();
                }
            }
            private bool _isOK;
            /// <summary>
            /// Stays null until tag 1 is decoded or the property is assigned; when decoded, its
            /// keys come from each entry's rid.
            /// </summary>
            private Dictionary<long, roleMessageTipInfo> _tipInfo;

            public bool isOK
            {
                get{ return _isOK; }
                set
                {
                    has_field.set_field(0, true);
                    _isOK = value;
                }
            }

            public bool HasIsOK
            {
                get{ return has_field.has_field(0); }
            }

            public Dictionary<long, roleMessageTipInfo> tipInfo
            {
                get{ return _tipInfo; }
                // Assigning null still marks tag 1 present, so HasTipInfo alone does not guarantee
                // a non-null dictionary.
                set
                {
                    has_field.set_field(1, true);
                    _tipInfo = value;
                }
            }

            public bool HasTipInfo
            {
                get{ return has_field.has_field(1); }
            }

            /// <summary>
            /// Two slots: tag 0 for isOK and tag 1 for tipInfo.
            /// </summary>
            static private int max_field_count = 2;
            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                        {
                            isOK = deserialize.read_boolean();
                            break;
                        }
                        case 1:
                        {
                            // read_map builds the dictionary from decoded roleMessageTipInfo
                            // entries and takes each key from the lambda. For example, an entry
                            // whose rid is 42 is stored at tipInfo[42].
                            tipInfo = deserialize.read_map<long, roleMessageTipInfo>(v => v.rid);
                            break;
                        }
                        default:
                        {
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                if (has_field.has_field(0))
                    this.serialize.write_boolean(isOK, 0);

                // Because decode keys the rebuilt dictionary by rid, after a round trip each key
                // equals its entry's rid, whatever key the dictionary used when it was encoded.
                if (has_field.has_field(1))
                    this.serialize.write_obj(tipInfo, 1);

                return this.serialize.close();
            }
        }
    }

}
