/*
 * Carries the request and response for fetching depot entries one page at a time, in the Sproto
 * wire format. The request holds one optional page number. The response holds a map of
 * PetDepotInfo records plus a page number. Each setter stores its value and also marks its tag
 * present, and encode writes only marked tags, so a field that was never assigned is left out of
 * the buffer rather than sent as zero. The buffer constructors decode at once through the same
 * setters, so a decoded object re-encodes the same set of tags.
 */
namespace SprotoType
{
    using System.Collections.Generic;

    public class Pet_GetPetPublicDepotByPage
    {
        public class request : Sproto.SprotoTypeBase
        {
            public request() : base(max_field_count)
            {
            }
            /// <summary>
            /// The base constructor receives the buffer before decode runs, and decode then reads
            /// from it.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }
            /// <summary>
            /// Tags 0 to max_field_count-1 are the only ones this type declares. Being static, it
            /// is initialised before the base constructor call reads it.
            /// </summary>
            private static int max_field_count = 1;
            private long _page;
            public long page
            {
                get
                {
                    return _page;
                }
                set
                {
                    // Assigning even 0 marks tag 0 present, so encode will send page = 0. No
                    // setter path clears the flag again.
                    has_field.set_field(0, true);
                    _page = value;
                }
            }
            public bool HasPage
            {
                get
                {
                    return has_field.has_field(0);
                }
            }
            protected override void decode()
            {
                int tag = -1;
                // read_tag yields -1 once no fields remain, which ends the loop. Any field missing
                // from the buffer keeps its default and its Has flag stays unset.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            page = deserialize.read_integer();
                            break;
                            }
                        default:
                            // Tags this type does not know are read past and dropped rather than
                            // stored, so a buffer with extra fields still yields the known ones.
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
                    serialize.write_integer(page , 0);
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
            private Dictionary<long, PetDepotInfo> _petDepotInfo;
            public Dictionary<long, PetDepotInfo> petDepotInfo
            {
                get
                {
                    return _petDepotInfo;
                }
                set
                {
                    has_field.set_field(0, true);
                    _petDepotInfo = value;
                }
            }
            public bool HasPetDepotInfo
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
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            // Each entry's dictionary key is taken from the decoded element's own
                            // petDepotIndex. A map built for encode should be keyed the same way,
                            // so that it matches after a round trip.
                            petDepotInfo = deserialize.read_map<long, PetDepotInfo>((PetDepotInfo  v  ) =>
                             {
                                 return v.petDepotIndex;
                             }
                             );
                            break;
                            }
                        case 1:
                            {
                            page = deserialize.read_integer();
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
                // Example: with petDepotInfo assigned and page left unset, only tag 0 is written.
                // The receiver then sees HasPetDepotInfo true, HasPage false and page 0.
                if (has_field.has_field(0))
                {
                    serialize.write_obj(petDepotInfo, 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(page , 1);
                }
                // close ends the struct begun by open, and its int result is what encode returns
                // to the caller.
                return serialize.close();
            }
        }
    }
}
