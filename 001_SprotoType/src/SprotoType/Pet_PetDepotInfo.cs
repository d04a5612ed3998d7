/*
 * Wraps a keyed collection of PetDepotInfo records as a message with one map field at tag 0 and no
 * paired response type. Decoding rebuilds the dictionary from the buffer, keying each record by
 * its own petDepotIndex. Encoding writes the map only if it was assigned.
 */
namespace SprotoType
{
    using System.Collections.Generic;

    public class Pet_PetDepotInfo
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
            /// A single tag, 0, for the map.
            /// </summary>
            private static int max_field_count = 1;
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
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                            // Each record's petDepotIndex becomes its key. Entries built for
                            // encode should use that same key so the map matches after a round
                            // trip.
                            petDepotInfo = deserialize.read_map<long, PetDepotInfo>((PetDepotInfo  v  ) =>
                             {
                                 return v.petDepotIndex;
                             }
                             );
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
                    // Skipped when the map was never assigned. An assigned empty dictionary is
                    // still flagged and passed to write_obj.
                    serialize.write_obj(petDepotInfo, 0);
                }
                return serialize.close();
            }
        }
    }
}
