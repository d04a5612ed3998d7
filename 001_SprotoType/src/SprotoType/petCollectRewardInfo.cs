/*
 * Holds an integer type in tag 0 and a list of integers in tag 1, and converts both to and from
 * the Sproto wire form. Setters mark fields present, decode fills fields through those setters,
 * and encode writes only the marked ones. The list is read with read_integer_list and written
 * through the write_integer overload that takes a list.
 */
using System.Collections.Generic;

namespace SprotoType
{
    public class petCollectRewardInfo : Sproto.SprotoTypeBase
    {
        private const int max_field_count = tag_scIdList + 1;
        public petCollectRewardInfo():
            base(max_field_count) {}
        public petCollectRewardInfo(byte[] buffer):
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
        protected const int tag_scIdList = 1;
        /// <summary>
        /// Default is null. Assigning a list, empty or not, marks tag 1 present.
        /// </summary>
        private List<long > _scIdList;
        public List<long > scIdList{
            get { return _scIdList; }
            set {
                has_field.set_field (tag_scIdList, true);
                _scIdList = value; 
            }
        }
        public bool HasScIdList{
            get { 
                return has_field.has_field (tag_scIdList);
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
                case tag_scIdList:
                    {
                        // The whole list for tag 1 is read in one call and replaces any earlier
                        // value, as with every other field.
                        scIdList = deserialize.read_integer_list();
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
            if (has_field.has_field(tag_scIdList)) {
                // The same write_integer name serves here with a List<long>, which pairs with
                // read_integer_list in decode.
                serialize.write_integer(scIdList, tag_scIdList);
            }

            return serialize.close();
        }
    }
}
