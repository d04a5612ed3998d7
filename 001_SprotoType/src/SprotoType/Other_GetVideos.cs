/*
 * Defines the request and response structs for a paged listing call on the Sproto library. The
 * request carries two optional integers, type and page. The response returns a list of nested
 * videosInfo structs, each with thirteen fields, together with maxPage and an echoed page. Each
 * setter marks its tag in has_field, and the buffer constructors run decode, which fills
 * properties through those setters. encode then writes back only the marked tags, so fields never
 * set or never received stay off the wire.
 */
using System.Collections.Generic;

namespace SprotoType
{
    /// <summary>
    /// The outer class has no state; it only scopes the nested request and response types.
    /// </summary>
    public class Other_GetVideos
    {
        public Other_GetVideos()
        {
        }

        /// <summary>
        /// Both fields are optional. A field left unset is absent from the encoded bytes, so the
        /// receiver sees HasType or HasPage false rather than a value of 0.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            private long _type;
            private long _page;

            public long type
            {
                get{ return _type; }
                // Marking tag 0 present happens on every assignment, including 0, so an explicit 0
                // is sent while an untouched field is not.
                set
                {
                    has_field.set_field(0, true);
                    _type = value;
                }
            }

            /// <summary>
            /// Presence is tracked apart from the value, which defaults to 0 either way.
            /// </summary>
            public bool HasType
            {
                get{ return has_field.has_field(0); }
            }

            public long page
            {
                get{ return _page; }
                set
                {
                    has_field.set_field(1, true);
                    _page = value;
                }
            }

            public bool HasPage
            {
                get{ return has_field.has_field(1); }
            }

            /// <summary>
            /// Two slots covering tags 0 and 1; raising the field count means adding a tag here, a
            /// decode case and a guarded write.
            /// </summary>
            static private int max_field_count = 2;
            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// The base receives the buffer before decode reads through deserialize.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Loops until read_tag returns -1. Every tag, known or not, has its payload
                // consumed by exactly one read call in the switch.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                        {
                            type = deserialize.read_integer();
                            break;
                        }
                        case 1:
                        {
                            page = deserialize.read_integer();
                            break;
                        }
                        // Unrecognised tags are skipped so their payload does not disturb the
                        // following read_tag, but they are not kept.
                        default:
                        {
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Writes only the present fields, in tag order 0 then 1.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                if (has_field.has_field(0))
                    this.serialize.write_integer(type, 0);

                if (has_field.has_field(1))
                    this.serialize.write_integer(page, 1);

                return this.serialize.close();
            }
        }

        public class response : Sproto.SprotoTypeBase
        {

            /// <summary>
            /// One list entry, with tags 0 to 12 holding three strings, eight integers and two
            /// booleans. The left-side fields take tags 4 to 7 and the right-side fields take tags
            /// 8 to 11, in the same name, image, ride image and number order.
            /// </summary>
            public class videosInfo : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// String fields default to null until assigned or decoded; use the matching Has
                /// property to tell an absent string from one that was sent.
                /// </summary>
                private string _fname;
                private long _time;
                private long _turn;
                private bool _isPve;
                private string _leftRoleName;
                private long _leftRoleImage;
                private long _leftRoleRideImage;
                private long _leftRoleNum;
                private string _rightRoleName;
                private long _rightRoleImage;
                private long _rightRoleRideImage;
                private long _rightRoleNum;
                private bool _isLeftWin;

                public string fname
                {
                    get{ return _fname; }
                    set
                    {
                        // The tag is marked even when the assigned string is null.
                        has_field.set_field(0, true);
                        _fname = value;
                    }
                }

                public bool HasFname
                {
                    get{ return has_field.has_field(0); }
                }

                public long time
                {
                    get{ return _time; }
                    set
                    {
                        has_field.set_field(1, true);
                        _time = value;
                    }
                }

                public bool HasTime
                {
                    get{ return has_field.has_field(1); }
                }

                public long turn
                {
                    get{ return _turn; }
                    set
                    {
                        has_field.set_field(2, true);
                        _turn = value;
                    }
                }

                public bool HasTurn
                {
                    get{ return has_field.has_field(2); }
                }

                /// <summary>
                /// A boolean field needs its Has property to tell false from absent, since both
                /// read as false.
                /// </summary>
                public bool isPve
                {
                    get{ return _isPve; }
                    set
                    {
                        has_field.set_field(3, true);
                        _isPve = value;
                    }
                }

                public bool HasIsPve
                {
                    get{ return has_field.has_field(3); }
                }

                public string leftRoleName
                {
                    get{ return _leftRoleName; }
                    set
                    {
                        has_field.set_field(4, true);
                        _leftRoleName = value;
                    }
                }

                public bool HasLeftRoleName
                {
                    get{ return has_field.has_field(4); }
                }

                public long leftRoleImage
                {
                    get{ return _leftRoleImage; }
                    set
                    {
                        has_field.set_field(5, true);
                        _leftRoleImage = value;
                    }
                }

                public bool HasLeftRoleImage
                {
                    get{ return has_field.has_field(5); }
                }

                public long leftRoleRideImage
                {
                    get{ return _leftRoleRideImage; }
                    set
                    {
                        has_field.set_field(6, true);
                        _leftRoleRideImage = value;
                    }
                }

                public bool HasLeftRoleRideImage
                {
                    get{ return has_field.has_field(6); }
                }

                public long leftRoleNum
                {
                    get{ return _leftRoleNum; }
                    set
                    {
                        has_field.set_field(7, true);
                        _leftRoleNum = value;
                    }
                }

                public bool HasLeftRoleNum
                {
                    get{ return has_field.has_field(7); }
                }

                public string rightRoleName
                {
                    get{ return _rightRoleName; }
                    set
                    {
                        has_field.set_field(8, true);
                        _rightRoleName = value;
                    }
                }

                public bool HasRightRoleName
                {
                    get{ return has_field.has_field(8); }
                }

                public long rightRoleImage
                {
                    get{ return _rightRoleImage; }
                    set
                    {
                        has_field.set_field(9, true);
                        _rightRoleImage = value;
                    }
                }

                public bool HasRightRoleImage
                {
                    get{ return has_field.has_field(9); }
                }

                public long rightRoleRideImage
                {
                    get{ return _rightRoleRideImage; }
                    set
                    {
                        has_field.set_field(10, true);
                        _rightRoleRideImage = value;
                    }
                }

                public bool HasRightRoleRideImage
                {
                    get{ return has_field.has_field(10); }
                }

                public long rightRoleNum
                {
                    get{ return _rightRoleNum; }
                    set
                    {
                        has_field.set_field(11, true);
                        _rightRoleNum = value;
                    }
                }

                public bool HasRightRoleNum
                {
                    get{ return has_field.has_field(11); }
                }

                public bool isLeftWin
                {
                    // Setting false still marks tag 12 present, so encode writes an explicit false
                    // instead of omitting the field.
                    get{ return _isLeftWin; }
                    set
                    {
                        has_field.set_field(12, true);
                        _isLeftWin = value;
                    }
                }

                public bool HasIsLeftWin
                {
                    get{ return has_field.has_field(12); }
                }

                /// <summary>
                /// Thirteen slots for tags 0 to 12; a fourteenth field would need this raised to
                /// 14.
                /// </summary>
                static private int max_field_count = 13;
                public videosInfo() : base(max_field_count)
                {
                }

                public videosInfo(byte[] buffer) : base(max_field_count, buffer)
                {
                    decode();
                }

                /// <summary>
                /// Decodes field by field through the setters, so only tags actually received
                /// become present.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            // Each case's read call must match the type of the write used for that
                            // tag in encode. Strings at tags 0, 4 and 8 use read_string, booleans
                            // at 3 and 12 use read_boolean, and the rest use read_integer.
                            case 0:
                            {
                                fname = deserialize.read_string();
                                break;
                            }
                            case 1:
                            {
                                time = deserialize.read_integer();
                                break;
                            }
                            case 2:
                            {
                                turn = deserialize.read_integer();
                                break;
                            }
                            case 3:
                            {
                                isPve = deserialize.read_boolean();
                                break;
                            }
                            case 4:
                            {
                                leftRoleName = deserialize.read_string();
                                break;
                            }
                            case 5:
                            {
                                leftRoleImage = deserialize.read_integer();
                                break;
                            }
                            case 6:
                            {
                                leftRoleRideImage = deserialize.read_integer();
                                break;
                            }
                            case 7:
                            {
                                leftRoleNum = deserialize.read_integer();
                                break;
                            }
                            case 8:
                            {
                                rightRoleName = deserialize.read_string();
                                break;
                            }
                            case 9:
                            {
                                rightRoleImage = deserialize.read_integer();
                                break;
                            }
                            case 10:
                            {
                                rightRoleRideImage = deserialize.read_integer();
                                break;
                            }
                            case 11:
                            {
                                rightRoleNum = deserialize.read_integer();
                                break;
                            }
                            case 12:
                            {
                                isLeftWin = deserialize.read_boolean();
                                break;
                            }
                            // Tags above 12 are consumed and dropped.
                            default:
                            {
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Emits the present fields in ascending tag order, mirroring the decode cases one
                /// to one.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);

                    if (has_field.has_field(0))
                        this.serialize.write_string(fname, 0);

                    if (has_field.has_field(1))
                        this.serialize.write_integer(time, 1);

                    if (has_field.has_field(2))
                        this.serialize.write_integer(turn, 2);

                    if (has_field.has_field(3))
                        this.serialize.write_boolean(isPve, 3);

                    if (has_field.has_field(4))
                        this.serialize.write_string(leftRoleName, 4);

                    if (has_field.has_field(5))
                        this.serialize.write_integer(leftRoleImage, 5);

                    if (has_field.has_field(6))
                        this.serialize.write_integer(leftRoleRideImage, 6);

                    if (has_field.has_field(7))
                        this.serialize.write_integer(leftRoleNum, 7);

                    if (has_field.has_field(8))
                        this.serialize.write_string(rightRoleName, 8);

                    if (has_field.has_field(9))
                        this.serialize.write_integer(rightRoleImage, 9);

                    if (has_field.has_field(10))
                        this.serialize.write_integer(rightRoleRideImage, 10);

                    if (has_field.has_field(11))
                        this.serialize.write_integer(rightRoleNum, 11);

                    if (has_field.has_field(12))
                        this.serialize.write_boolean(isLeftWin, 12);

                    return this.serialize.close();
                }
            }
            /// <summary>
            /// Null until tag 0 is decoded or the property is assigned.
            /// </summary>
            private List<videosInfo> _videosInfos;
            private long _maxPage;
            private long _page;

            public List<videosInfo> videosInfos
            {
                get{ return _videosInfos; }
                set
                {
                    // Assigning the list marks tag 0 present. Later changes to the same List
                    // object need no further assignment to be encoded.
                    has_field.set_field(0, true);
                    _videosInfos = value;
                }
            }

            public bool HasVideosInfos
            {
                get{ return has_field.has_field(0); }
            }

            public long maxPage
            {
                get{ return _maxPage; }
                set
                {
                    has_field.set_field(1, true);
                    _maxPage = value;
                }
            }

            public bool HasMaxPage
            {
                get{ return has_field.has_field(1); }
            }

            public long page
            {
                get{ return _page; }
                set
                {
                    has_field.set_field(2, true);
                    _page = value;
                }
            }

            public bool HasPage
            {
                get{ return has_field.has_field(2); }
            }

            /// <summary>
            /// Three slots: tag 0 for the list, tag 1 for maxPage and tag 2 for page.
            /// </summary>
            static private int max_field_count = 3;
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
                            // read_obj_list decodes the tag's payload into a List of videosInfo,
                            // each element built by the nested type's own decode.
                            videosInfos = deserialize.read_obj_list<videosInfo>();
                            break;
                        }
                        case 1:
                        {
                            maxPage = deserialize.read_integer();
                            break;
                        }
                        case 2:
                        {
                            // Tags are numbered per struct, so page is tag 2 here but tag 1 in the
                            // request.
                            page = deserialize.read_integer();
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

                // The list is written as one field through write_obj; each element is encoded with
                // videosInfo's own encode.
                if (has_field.has_field(0))
                    this.serialize.write_obj(videosInfos, 0);

                if (has_field.has_field(1))
                    this.serialize.write_integer(maxPage, 1);

                if (has_field.has_field(2))
                    this.serialize.write_integer(page, 2);

                return this.serialize.close();
            }
        }
    }

}
