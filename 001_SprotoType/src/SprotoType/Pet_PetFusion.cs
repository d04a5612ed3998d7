/*
 * Defines the messages for combining pets. The request names a main pet, a second pet and a third
 * pet by integer index at tags 0, 1 and 2. The reply returns only a boolean result at tag 0.
 * Setters store the value and flag the tag, decode assigns through them tag by tag until read_tag
 * gives -1, and encode writes the flagged tags in order. For example, a request with only
 * mainPetIndex 3 and subPetIndex 8 set encodes tags 0 and 1, and the receiver reads subExPetIndex
 * 0 with HasSubExPetIndex false.
 */
namespace SprotoType
{
    public class Pet_PetFusion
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
            /// Three tags: 0 is mainPetIndex, 1 is subPetIndex and 2 is subExPetIndex.
            /// </summary>
            private static int max_field_count = 3;
            private long _mainPetIndex;
            public long mainPetIndex
            {
                get
                {
                    return _mainPetIndex;
                }
                set
                {
                    has_field.set_field(0, true);
                    // Tag 0 is flagged on any assignment, including 0.
                    _mainPetIndex = value;
                }
            }
            public bool HasMainPetIndex
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            private long _subPetIndex;
            public long subPetIndex
            {
                get
                {
                    return _subPetIndex;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Tag 1. The decode case and encode check for subPetIndex use the same number.
                    _subPetIndex = value;
                }
            }
            public bool HasSubPetIndex
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            private long _subExPetIndex;
            public long subExPetIndex
            {
                get
                {
                    return _subExPetIndex;
                }
                set
                {
                    has_field.set_field(2, true);
                    // Tag 2. Encode omits it unless this setter ran.
                    _subExPetIndex = value;
                }
            }
            public bool HasSubExPetIndex
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // Fields are matched by tag, so their arrival order does not matter.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            mainPetIndex = deserialize.read_integer();
                            break;
                            }
                        case 1:
                            {
                            subPetIndex = deserialize.read_integer();
                            break;
                            }
                        case 2:
                            {
                            subExPetIndex = deserialize.read_integer();
                            break;
                            }
                        default:
                            deserialize.read_unknow_data();
                            // Unknown tags are read past and dropped.
                            break;
                    }
                }
            }
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                // Each index is written only if set, so the receiver can tell an absent index from
                // index 0.
                if (has_field.has_field(0))
                {
                    serialize.write_integer(mainPetIndex , 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(subPetIndex , 1);
                }
                if (has_field.has_field(2))
                {
                    // The last of the three, which keeps tags in ascending order.
                    serialize.write_integer(subExPetIndex , 2);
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
            /// One tag: the boolean isOK.
            /// </summary>
            private static int max_field_count = 1;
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
                    // Flags tag 0, so an explicit false result is encoded.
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
            protected override void decode()
            {
                int tag = -1;
                // A buffer without tag 0 leaves isOK false and HasIsOK false. Only the Has flag
                // tells this apart from a sent false.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            isOK = deserialize.read_boolean();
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
                    // Written with write_boolean to match the read_boolean in decode.
                    serialize.write_boolean(isOK , 0);
                }
                return serialize.close();
            }
        }
    }
}
