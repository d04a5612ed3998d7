/*
 * Defines a two-field request, a pet index and an action code, and a reply with a success flag and
 * an integer error code. Neither value is interpreted here. decode copies each tag from the buffer
 * into its property through the setter, which flags the tag present, and encode writes back only
 * flagged tags. For instance, a reply built as isOK false plus ErrorTip 3 encodes tags 0 and 1. A
 * reply with only isOK true encodes tag 0, and the receiver reads HasErrorTip false and ErrorTip
 * 0.
 */
namespace SprotoType
{
    public class Pet_NewPetAllegiance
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
            /// Tag 0 is petIndex and tag 1 is action. Both are 64-bit integers on this side.
            /// </summary>
            private static int max_field_count = 2;
            private long _petIndex;
            public long petIndex
            {
                get
                {
                    return _petIndex;
                }
                set
                {
                    has_field.set_field(0, true);
                    _petIndex = value;
                }
            }
            public bool HasPetIndex
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            private long _action;
            public long action
            {
                get
                {
                    return _action;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Marks tag 1 present on every assignment, so decoding a buffer that carries
                    // action also sets HasAction.
                    _action = value;
                }
            }
            public bool HasAction
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // Loops until read_tag reports -1. A buffer with no fields leaves both properties
                // at 0 with their Has flags unset.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            petIndex = deserialize.read_integer();
                            break;
                            }
                        case 1:
                            {
                            action = deserialize.read_integer();
                            break;
                            }
                        default:
                            // Unrecognised tags are read past, so later known tags are still
                            // reached.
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
                    serialize.write_integer(petIndex , 0);
                }
                if (has_field.has_field(1))
                {
                    // Skipped entirely when action was never assigned, so an absent action and a
                    // zero action differ in the encoded buffer.
                    serialize.write_integer(action , 1);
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
            private static int max_field_count = 2;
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
            /// <summary>
            /// An integer code sent beside isOK. Nothing here gives its values a meaning.
            /// </summary>
            private long _ErrorTip;
            public long ErrorTip
            {
                get
                {
                    return _ErrorTip;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Uses tag 1, matching case 1 in decode and the second check in encode.
                    _ErrorTip = value;
                }
            }
            public bool HasErrorTip
            {
                get
                {
                    return has_field.has_field(1);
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
                            // ErrorTip is an integer tag read with read_integer, unlike the
                            // boolean at tag 0.
                            ErrorTip = deserialize.read_integer();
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
                    serialize.write_boolean(isOK , 0);
                }
                if (has_field.has_field(1))
                {
                    // Written last, after tag 0, in ascending tag order.
                    serialize.write_integer(ErrorTip , 1);
                }
                return serialize.close();
            }
        }
    }
}
