/*
 * Holds five optional fields and converts them to and from the Sproto wire form: integers type,
 * num and date in tags 0 to 2, a string name in tag 3, and an integer itemId in tag 4. Setters
 * mark each tag present in the base class's has_field set. The buffer constructor runs decode,
 * which fills fields through those setters, and encode writes only the marked fields in tag order.
 */
namespace SprotoType
{
    public class rechargeCritInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// itemId holds the last tag, 4, so the presence set gets 5 slots.
        /// </summary>
        private const int max_field_count = tag_itemId + 1;
        public rechargeCritInfo():
            base(max_field_count) {}
        /// <summary>
        /// Decoding happens during construction, and fields not in the buffer stay unset.
        /// </summary>
        public rechargeCritInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        /// <summary>
        /// Tags 0 to 2 are consecutive integers read and written with the integer reader and
        /// writer.
        /// </summary>
        protected const int tag_type = 0;
        private long _type;
        /// <summary>
        /// Setting any value, 0 included, marks type present; nothing here clears the mark.
        /// </summary>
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
        protected const int tag_num = 1;
        private long _num;
        public long num{
            get { return _num; }
            set {
                has_field.set_field (tag_num, true);
                _num = value; 
            }
        }
        public bool HasNum{
            get { 
                return has_field.has_field (tag_num);
            }
        }
        protected const int tag_date = 2;
        private long _date;
        public long date{
            get { return _date; }
            set {
                has_field.set_field (tag_date, true);
                _date = value; 
            }
        }
        public bool HasDate{
            get { 
                return has_field.has_field (tag_date);
            }
        }
        /// <summary>
        /// The one string field sits at tag 3 between integer tags, so its case must keep
        /// read_string and write_string. Its default is null, and assigning null still marks it
        /// set.
        /// </summary>
        protected const int tag_name = 3;
        private string _name;
        public string name{
            get { return _name; }
            set {
                has_field.set_field (tag_name, true);
                _name = value; 
            }
        }
        public bool HasName{
            get { 
                return has_field.has_field (tag_name);
            }
        }
        /// <summary>
        /// itemId is an integer again, at tag 4, after the string field.
        /// </summary>
        protected const int tag_itemId = 4;
        private long _itemId;
        public long itemId{
            get { return _itemId; }
            set {
                has_field.set_field (tag_itemId, true);
                _itemId = value; 
            }
        }
        public bool HasItemId{
            get { 
                return has_field.has_field (tag_itemId);
            }
        }
        /// <summary>
        /// Reads tags until read_tag returns -1, choosing read_integer or read_string to match each
        /// field's type. Decoded fields become present, a repeated tag overwrites the earlier
        /// value, and unknown tags go to read_unknow_data.
        /// </summary>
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
                case tag_num:
                    {
                        num = deserialize.read_integer();
                        break;
                    }
                case tag_date:
                    {
                        date = deserialize.read_integer();
                        break;
                    }
                // Only tag 3 uses read_string, which pairs with write_string in encode.
                case tag_name:
                    {
                        name = deserialize.read_string();
                        break;
                    }
                case tag_itemId:
                    {
                        itemId = deserialize.read_integer();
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
        /// <summary>
        /// Writes present fields in tag order 0 to 4 and returns what serialize.close reports.
        /// Example: with only num and name set, only tags 1 and 3 are written.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_type)) {
                serialize.write_integer(type, tag_type);
            }
            if (has_field.has_field(tag_num)) {
                serialize.write_integer(num, tag_num);
            }
            if (has_field.has_field(tag_date)) {
                serialize.write_integer(date, tag_date);
            }
            // The string field is written with write_string, matching read_string in decode.
            if (has_field.has_field(tag_name)) {
                serialize.write_string(name, tag_name);
            }
            if (has_field.has_field(tag_itemId)) {
                serialize.write_integer(itemId, tag_itemId);
            }

            return serialize.close();
        }
    }
}
