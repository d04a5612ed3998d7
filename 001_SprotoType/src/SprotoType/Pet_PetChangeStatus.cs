/*
 * Defines a request that sets a status value on one pet, and an empty reply. The request keeps
 * status at tag 0 and petIndex at tag 1. The other requests here that carry petIndex put it at tag
 * 0 instead. Only fields whose setters were called are sent. The reply declares no fields, so it
 * encodes as an empty struct and discards anything it decodes.
 */
namespace SprotoType
{
    public class Pet_PetChangeStatus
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
            /// Two tags: 0 is status and 1 is petIndex.
            /// </summary>
            private static int max_field_count = 2;
            private long _status;
            public long status
            {
                get
                {
                    return _status;
                }
                set
                {
                    has_field.set_field(0, true);
                    // Assigning status, even 0, flags tag 0 so that it is sent.
                    _status = value;
                }
            }
            public bool HasStatus
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            private long _petIndex;
            public long petIndex
            {
                get
                {
                    return _petIndex;
                }
                set
                {
                    has_field.set_field(1, true);
                    _petIndex = value;
                }
            }
            public bool HasPetIndex
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // The loop ends on -1. Absent fields stay 0 with their Has flags unset.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            status = deserialize.read_integer();
                            break;
                            }
                        case 1:
                            {
                            petIndex = deserialize.read_integer();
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
                    serialize.write_integer(status , 0);
                }
                if (has_field.has_field(1))
                {
                    // Example: status 1 and petIndex 9 encode as tag 0 then tag 1. petIndex alone
                    // encodes tag 1 only.
                    serialize.write_integer(petIndex , 1);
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
            /// No tags: the reply carries nothing.
            /// </summary>
            private static int max_field_count = 0;
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            // Every incoming tag is skipped.
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode(Sproto.SprotoStream stream)
            {
                // open and close with nothing written between them give an empty struct.
                serialize.open(stream);
                return serialize.close();
            }
        }
    }
}
