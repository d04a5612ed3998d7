/*
 * Defines the messages for an action applied to one pet. The request carries three optional
 * integers at tags 0 to 2, and the response carries no fields. Setters mark their tag present and
 * encode skips any tag not marked. For example, a request with only petIndex and action set
 * encodes tags 0 and 1, and the receiver reads HasExtra as false and extra as 0. The response
 * encodes to an empty struct and discards any tag it decodes.
 */
namespace SprotoType
{
    public class Pet_HandlePet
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
            /// Three tags: 0 for petIndex, 1 for action and 2 for extra. The setter, the decode
            /// case and the encode check must all use the same number for a field to round-trip.
            /// </summary>
            private static int max_field_count = 3;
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
            private long _extra;
            public long extra
            {
                get
                {
                    return _extra;
                }
                set
                {
                    has_field.set_field(2, true);
                    _extra = value;
                }
            }
            public bool HasExtra
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // Tags are dispatched by number, not by position, so fields arriving in any order
                // land in the right property.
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
                        case 2:
                            {
                            extra = deserialize.read_integer();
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
                // Each check uses the same tag index as the matching setter. Changing one without
                // the other would drop a field or put it under the wrong tag.
                if (has_field.has_field(0))
                {
                    serialize.write_integer(petIndex , 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(action , 1);
                }
                if (has_field.has_field(2))
                {
                    serialize.write_integer(extra , 2);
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
            /// Zero fields: the response carries nothing beyond being a reply.
            /// </summary>
            private static int max_field_count = 0;
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        // With no known tags, every field in an incoming buffer is read past and
                        // dropped.
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            public override int encode(Sproto.SprotoStream stream)
            {
                // Nothing is written between open and close, which produces an empty struct.
                serialize.open(stream);
                return serialize.close();
            }
        }
    }
}
