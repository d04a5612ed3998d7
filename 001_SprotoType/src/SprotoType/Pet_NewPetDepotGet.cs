/*
 * Holds the messages for taking one entry out of a depot. The request gives an integer depot index
 * and a public-or-not boolean, and the reply returns only a boolean result. Each field's presence
 * is tracked apart from its value. A request with isPublic left unset encodes only tag 0, and the
 * receiver sees HasIsPublic false and isPublic false, which it can tell from an explicit false.
 */
namespace SprotoType
{
    public class Pet_NewPetDepotGet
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
            /// Two tags: 0 is the integer index and 1 is the boolean.
            /// </summary>
            private static int max_field_count = 2;
            private long _depotPetIndex;
            public long depotPetIndex
            {
                get
                {
                    return _depotPetIndex;
                }
                set
                {
                    has_field.set_field(0, true);
                    _depotPetIndex = value;
                }
            }
            public bool HasDepotPetIndex
            {
                get
                {
                    return has_field.has_field(0);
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
                    // Any assignment, true or false, flags tag 1, so an explicit false is encoded.
                    has_field.set_field(1, true);
                    _isPublic = value;
                }
            }
            public bool HasIsPublic
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // The reader returns -1 after the last field. Properties with no tag in the buffer
                // stay at their defaults of 0 and false.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            depotPetIndex = deserialize.read_integer();
                            break;
                            }
                        case 1:
                            {
                            // Read with read_boolean to match the write_boolean for tag 1 in
                            // encode.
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
                    serialize.write_integer(depotPetIndex , 0);
                }
                if (has_field.has_field(1))
                {
                    // Example: depotPetIndex 12 and isPublic true give tags 0 and 1. Leaving
                    // isPublic unassigned writes tag 0 alone.
                    serialize.write_boolean(isPublic , 1);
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
                    // Flags tag 0, so the result is sent even when it is false.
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
                            // Tags beyond 0 are skipped, so a longer reply still decodes its first
                            // field.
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
                return serialize.close();
            }
        }
    }
}
