/*
 * Wraps a dictionary of PetInfo records, keyed by each record's petIndex, as a message with one
 * map field at tag 0; there is no response class. The buffer constructor decodes the map from the
 * buffer, and encode writes it only when it has been assigned.
 */
namespace SprotoType
{
    using System.Collections.Generic;

    public class Pet_PetInfo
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
            /// One tag, 0, for the map.
            /// </summary>
            private static int max_field_count = 1;
            private Dictionary<long, PetInfo> _petInfo;
            public Dictionary<long, PetInfo> petInfo
            {
                get
                {
                    return _petInfo;
                }
                set
                {
                    has_field.set_field(0, true);
                    _petInfo = value;
                }
            }
            public bool HasPetInfo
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
                            // Keys come from each decoded record's petIndex, not from separate
                            // data, so a map built for encode should be keyed the same way.
                            petInfo = deserialize.read_map<long, PetInfo>((PetInfo  v  ) =>
                             {
                                 return v.petIndex;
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
                    // The whole map is passed to write_obj. The tag is written only if the setter
                    // ran, whether by assignment or by decode.
                    serialize.write_obj(petInfo, 0);
                }
                return serialize.close();
            }
        }
    }
}
