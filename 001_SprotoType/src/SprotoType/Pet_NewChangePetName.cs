/*
 * Carries a rename request and its reply. The request names a pet by integer index and supplies a
 * new name string, and the reply returns a success flag and a name string. Each setter stores a
 * value and flags its tag, decode walks the buffer's tags and assigns through those setters, and
 * encode writes only flagged tags in ascending order. Presence is tracked apart from the value. A
 * reply can therefore carry isOK false without a name, and the receiver can tell an absent name
 * from one that was set.
 */
namespace SprotoType
{
    public class Pet_NewChangePetName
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
            /// Two tags: 0 is the integer petIndex and 1 is the newName string.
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
            private string _newName;
            public string newName
            {
                get
                {
                    return _newName;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Presence is flagged whatever value is assigned, and encode sends whatever is
                    // stored here.
                    _newName = value;
                }
            }
            public bool HasNewName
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
                            petIndex = deserialize.read_integer();
                            break;
                            }
                        case 1:
                            {
                            // Strings use read_string while petIndex uses read_integer, so the
                            // reader must match the writer used for that tag in encode.
                            newName = deserialize.read_string();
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
                    serialize.write_integer(petIndex , 0);
                }
                if (has_field.has_field(1))
                {
                    // Example: petIndex 7 with newName set produces tags 0 and 1. If only newName
                    // is set, tag 0 is absent and the receiver sees HasPetIndex false and petIndex
                    // 0.
                    serialize.write_string(newName , 1);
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
            /// Two tags: 0 is the boolean isOK and 1 is the returned name string.
            /// </summary>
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
                    // Setting isOK to false still marks tag 0, so false is sent rather than left
                    // absent. HasIsOK tells the two apart on the receiving side.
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
            private string _newName;
            public string newName
            {
                get
                {
                    return _newName;
                }
                set
                {
                    has_field.set_field(1, true);
                    _newName = value;
                }
            }
            public bool HasNewName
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
                            // Tag 0 is boolean here, read with read_boolean to match the
                            // write_boolean in encode below.
                            isOK = deserialize.read_boolean();
                            break;
                            }
                        case 1:
                            {
                            newName = deserialize.read_string();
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
                    // newName is written after isOK, which keeps the tags in ascending order.
                    serialize.write_string(newName , 1);
                }
                return serialize.close();
            }
        }
    }
}
