/*
 * Holds an integer type in tag 0 and a dictionary of smallPetInfo values in tag 1, and converts
 * both to and from the Sproto wire form. Setters record presence, decode fills fields through
 * them, and encode writes only the fields marked present. When the map is decoded, each entry's
 * key comes from the value's own petId, so keys always match the values they point to.
 */
using System.Collections.Generic;

namespace SprotoType
{
    public class petCollectInfo : Sproto.SprotoTypeBase
    {
        private const int max_field_count = tag_petList + 1;
        public petCollectInfo():
            base(max_field_count) {}
        public petCollectInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        protected const int tag_type = 0;
        private long _type;
        public long type{
            get { return _type; }
            set {
                has_field.set_field (tag_type, true);
                _type = value; 
            }
        }
        public bool HasType{
            get { 
                return has_field.has_field (tag_type);
            }
        }
        protected const int tag_petList = 1;
        /// <summary>
        /// Default is null. The setter stores the dictionary reference and marks tag 1 present.
        /// </summary>
        private Dictionary<long, smallPetInfo > _petList;
        public Dictionary<long, smallPetInfo > petList{
            get { return _petList; }
            set {
                has_field.set_field (tag_petList, true);
                _petList = value; 
            }
        }
        public bool HasPetList{
            get { 
                return has_field.has_field (tag_petList);
            }
        }
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                case tag_type:
                    {
                        type = deserialize.read_integer();
                        break;
                    }
                case tag_petList:
                    {
                        // read_map takes a delegate that gives the key for each decoded value.
                        // Here it returns v.petId, so a value whose petId is 7 is stored under key
                        // 7.
                        petList =
                        deserialize.read_map<long, smallPetInfo>(
                            delegate(smallPetInfo v) {
                                return v.petId;
                            });
                        break;
                    }
                default:
                    {
                        deserialize.read_unknow_data();
                        break;
                    }
                }
            }
        }
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_type)) {
                serialize.write_integer(type, tag_type);
            }
            // The whole dictionary goes to write_obj under tag 1. After a round trip through
            // decode, keys are rebuilt from each value's petId.
            if (has_field.has_field(tag_petList)) {
                serialize.write_obj(petList, tag_petList);
            }

            return serialize.close();
        }
    }
}
