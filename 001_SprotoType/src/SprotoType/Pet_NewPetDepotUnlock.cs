/*
 * Carries the request and reply for unlocking depot space. The request has a single boolean,
 * isPublic, at tag 0. The reply has four tags: the isOK flag, an allPage count, an integer
 * ErrorTip code and its own isPublic boolean. A setter records both value and presence, decode
 * fills properties through those setters, and encode writes only present tags. A reply with just
 * isOK true and allPage 5 thus encodes tags 0 and 1, and the receiver sees HasErrorTip and
 * HasIsPublic as false.
 */
namespace SprotoType
{
    public class Pet_NewPetDepotUnlock
    {
        public class request : Sproto.SprotoTypeBase
        {
            public request() : base(max_field_count)
            {
            }
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }
            /// <summary>
            /// The request declares only tag 0.
            /// </summary>
            private static int max_field_count = 1;
            private bool _isPublic;
            public bool isPublic
            {
                get
                {
                    return _isPublic;
                }
                set
                {
                    // Flags tag 0 for true and false alike, so an explicit false is sent.
                    has_field.set_field(0, true);
                    _isPublic = value;
                }
            }
            public bool HasIsPublic
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // The loop stops on -1. With no tag 0 present, isPublic stays false and
                // HasIsPublic is false, so only the Has flag separates this from a sent false.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            isPublic = deserialize.read_boolean();
                            break;
                            }
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                if (has_field.has_field(0))
                {
                    // When isPublic was never assigned, nothing but the empty struct frame is
                    // written.
                    serialize.write_boolean(isPublic , 0);
                }
                return serialize.close();
            }
        }
        public class response : Sproto.SprotoTypeBase
        {
            public response() : base(max_field_count)
            {
            }
            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }
            /// <summary>
            /// Four tags: 0 is isOK, 1 is allPage, 2 is ErrorTip and 3 is isPublic. isPublic sits
            /// at tag 3 here but at tag 0 in the request.
            /// </summary>
            private static int max_field_count = 4;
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
                    // A false result is flagged and sent, not dropped.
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
            private long _allPage;
            public long allPage
            {
                get
                {
                    return _allPage;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Tag 1 is an integer, so decode reads it with read_integer, while tags 0 and
                    // 3 use read_boolean.
                    _allPage = value;
                }
            }
            public bool HasAllPage
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            private long _ErrorTip;
            public long ErrorTip
            {
                get
                {
                    return _ErrorTip;
                }
                set
                {
                    has_field.set_field(2, true);
                    // Carried as a plain integer at tag 2. Nothing here ties its value to the
                    // other fields.
                    _ErrorTip = value;
                }
            }
            public bool HasErrorTip
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            private bool _isPublic;
            public bool isPublic
            {
                get
                {
                    return _isPublic;
                }
                set
                {
                    has_field.set_field(3, true);
                    // Tag 3 is the highest this reply declares, one below its max_field_count of
                    // 4.
                    _isPublic = value;
                }
            }
            public bool HasIsPublic
            {
                get
                {
                    return has_field.has_field(3);
                }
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
                            allPage = deserialize.read_integer();
                            break;
                            }
                        case 2:
                            {
                            ErrorTip = deserialize.read_integer();
                            break;
                            }
                        case 3:
                            {
                            isPublic = deserialize.read_boolean();
                            break;
                            }
                        default:
                            // Tags above 3 are read past and dropped.
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                if (has_field.has_field(0))
                {
                    serialize.write_boolean(isOK , 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(allPage , 1);
                }
                if (has_field.has_field(2))
                {
                    serialize.write_integer(ErrorTip , 2);
                }
                // The last write. Tags go out in the order 0, 1, 2, 3, each only if set.
                if (has_field.has_field(3))
                {
                    serialize.write_boolean(isPublic , 3);
                }
                return serialize.close();
            }
        }
    }
}
