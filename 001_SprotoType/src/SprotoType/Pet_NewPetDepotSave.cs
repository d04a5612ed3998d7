/*
 * Describes saving a pet into a depot and the reply to that. The request names the pet by index,
 * gives a page number and says whether the public depot is meant, as tags 0, 1 and 2. The reply
 * returns a success flag, a page number and a depot index, also as tags 0 to 2. In both classes,
 * setters store a value and mark its tag, decode reads tags until -1, and encode emits only marked
 * tags in ascending order. A reply with only isOK false set encodes one tag, and its receiver sees
 * page and depotPetIndex as 0 with Has flags false.
 */
namespace SprotoType
{
    public class Pet_NewPetDepotSave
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
            /// Three tags: 0 is petIndex, 1 is page and 2 is isPublic. Each number must line up
            /// across the setter, the decode case and the encode check.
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
                    // Presence for tag 0 is set here, so petIndex 0 is still sent once it has been
                    // assigned.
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
            private long _page;
            public long page
            {
                get
                {
                    return _page;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Page uses tag 1. A request without it reaches the receiver with HasPage
                    // false, so a missing page can be told from page 0.
                    _page = value;
                }
            }
            public bool HasPage
            {
                get
                {
                    return has_field.has_field(1);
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
                    has_field.set_field(2, true);
                    _isPublic = value;
                }
            }
            public bool HasIsPublic
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // Fields may arrive in any order, and the switch routes each one by its tag
                // number.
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
                            page = deserialize.read_integer();
                            break;
                            }
                        case 2:
                            {
                            // isPublic is the only boolean in this request, so tag 2 is read with
                            // read_boolean.
                            isPublic = deserialize.read_boolean();
                            break;
                            }
                        default:
                            // Unknown tags are consumed and dropped before the loop asks for the
                            // next tag.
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
                    serialize.write_integer(page , 1);
                }
                if (has_field.has_field(2))
                {
                    // Example: petIndex 4, page 2 and isPublic false all assigned produce tags 0,
                    // 1 and 2, with tag 2 carrying false explicitly.
                    serialize.write_boolean(isPublic , 2);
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
            /// Three tags: 0 is isOK, 1 is page and 2 is depotPetIndex. Tag 1 is page in both
            /// classes, but tags 0 and 2 hold different types here than in the request.
            /// </summary>
            private static int max_field_count = 3;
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
                    // Assigning false still flags tag 0, so a failure result is sent rather than
                    // left out.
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
            private long _page;
            public long page
            {
                get
                {
                    return _page;
                }
                set
                {
                    has_field.set_field(1, true);
                    // Tag 1, the same tag page uses in the request.
                    _page = value;
                }
            }
            public bool HasPage
            {
                get
                {
                    return has_field.has_field(1);
                }
            }
            private long _depotPetIndex;
            public long depotPetIndex
            {
                get
                {
                    return _depotPetIndex;
                }
                set
                {
                    has_field.set_field(2, true);
                    // Uses tag 2, the last of the three, matching the case 2 branch in decode.
                    _depotPetIndex = value;
                }
            }
            public bool HasDepotPetIndex
            {
                get
                {
                    return has_field.has_field(2);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // An empty buffer ends the loop at once and leaves every property at its default
                // with no Has flag set.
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
                            page = deserialize.read_integer();
                            break;
                            }
                        case 2:
                            {
                            depotPetIndex = deserialize.read_integer();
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
                    serialize.write_integer(page , 1);
                }
                // Written only once depotPetIndex has been assigned or decoded.
                if (has_field.has_field(2))
                {
                    serialize.write_integer(depotPetIndex , 2);
                }
                return serialize.close();
            }
        }
    }
}
