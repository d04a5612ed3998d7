/*
 * Holds one record of eleven optional fields (seven integers in tags 0 to 6, four strings in tags
 * 7 to 10) and converts it to and from the Sproto wire form. Each public setter stores its value
 * and marks its tag in the base class's has_field set. The Has* getters read that set back. The
 * buffer constructor fills the object by running decode, which assigns through the same setters,
 * so decoded fields also count as present. encode walks the tags in ascending order and writes
 * only the present ones, so a field never set or decoded is left out rather than sent as zero or
 * null.
 */
namespace SprotoType
{
    public class newshopRecordInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// Tags run 0 through 10 with no gaps, so the last tag plus one gives the 11 presence slots
        /// handed to the base class. A field added with a higher tag has to become the term here,
        /// or its tag lies beyond the count the base was given.
        /// </summary>
        private const int max_field_count = tag_getName + 1;
        /// <summary>
        /// A fresh instance has no tag marked present, so calling encode on it writes no fields at
        /// all.
        /// </summary>
        public newshopRecordInfo():
            base(max_field_count) {}
        /// <summary>
        /// Decoding runs inside the constructor, after the base constructor has received the
        /// buffer. The returned object holds exactly the fields the bytes contained, and every
        /// other field keeps its default and reads as absent.
        /// </summary>
        public newshopRecordInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        /// <summary>
        /// Each tag constant is both the number encode passes to the writer and the value decode
        /// switches on, so changing one changes what this type reads and writes for that field.
        /// </summary>
        protected const int tag_uniqueIndex = 0;
        private long _uniqueIndex;
        /// <summary>
        /// Assigning any value, 0 included, marks the tag present. Nothing in this class ever
        /// clears that mark again.
        /// </summary>
        public long uniqueIndex{
            get { return _uniqueIndex; }
            set {
                has_field.set_field (tag_uniqueIndex, true);
                _uniqueIndex = value; 
            }
        }
        /// <summary>
        /// Tells a field that was set or decoded apart from one that only holds the default 0.
        /// </summary>
        public bool HasUniqueIndex{
            get { 
                return has_field.has_field (tag_uniqueIndex);
            }
        }
        protected const int tag_time = 1;
        private long _time;
        public long time{
            get { return _time; }
            set {
                has_field.set_field (tag_time, true);
                _time = value; 
            }
        }
        public bool HasTime{
            get { 
                return has_field.has_field (tag_time);
            }
        }
        protected const int tag_currency = 2;
        private long _currency;
        public long currency{
            get { return _currency; }
            set {
                has_field.set_field (tag_currency, true);
                _currency = value; 
            }
        }
        public bool HasCurrency{
            get { 
                return has_field.has_field (tag_currency);
            }
        }
        protected const int tag_price = 3;
        private long _price;
        public long price{
            get { return _price; }
            set {
                has_field.set_field (tag_price, true);
                _price = value; 
            }
        }
        public bool HasPrice{
            get { 
                return has_field.has_field (tag_price);
            }
        }
        protected const int tag_goodNum = 4;
        private long _goodNum;
        public long goodNum{
            get { return _goodNum; }
            set {
                has_field.set_field (tag_goodNum, true);
                _goodNum = value; 
            }
        }
        public bool HasGoodNum{
            get { 
                return has_field.has_field (tag_goodNum);
            }
        }
        protected const int tag_goodId = 5;
        private long _goodId;
        public long goodId{
            get { return _goodId; }
            set {
                has_field.set_field (tag_goodId, true);
                _goodId = value; 
            }
        }
        public bool HasGoodId{
            get { 
                return has_field.has_field (tag_goodId);
            }
        }
        protected const int tag_getRid = 6;
        private long _getRid;
        public long getRid{
            get { return _getRid; }
            set {
                has_field.set_field (tag_getRid, true);
                _getRid = value; 
            }
        }
        public bool HasGetRid{
            get { 
                return has_field.has_field (tag_getRid);
            }
        }
        protected const int tag_cdKey = 7;
        /// <summary>
        /// The default for string fields is null. HasCdKey, not a null check, tells whether the
        /// field was set, because assigning null still marks the tag.
        /// </summary>
        private string _cdKey;
        public string cdKey{
            get { return _cdKey; }
            set {
                has_field.set_field (tag_cdKey, true);
                _cdKey = value; 
            }
        }
        public bool HasCdKey{
            get { 
                return has_field.has_field (tag_cdKey);
            }
        }
        protected const int tag_getCdKey = 8;
        private string _getCdKey;
        public string getCdKey{
            get { return _getCdKey; }
            set {
                has_field.set_field (tag_getCdKey, true);
                _getCdKey = value; 
            }
        }
        public bool HasGetCdKey{
            get { 
                return has_field.has_field (tag_getCdKey);
            }
        }
        protected const int tag_name = 9;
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
        protected const int tag_getName = 10;
        private string _getName;
        public string getName{
            get { return _getName; }
            set {
                has_field.set_field (tag_getName, true);
                _getName = value; 
            }
        }
        public bool HasGetName{
            get { 
                return has_field.has_field (tag_getName);
            }
        }
        /// <summary>
        /// Reads tags until read_tag returns -1. Each known tag is read with the reader for its
        /// field type and stored through its property, which sets the presence flag. A tag that
        /// appears twice in the input simply overwrites the earlier value. Tags outside 0 to 10 are
        /// handed to read_unknow_data and change no field.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                case tag_uniqueIndex:
                    {
                        uniqueIndex = deserialize.read_integer();
                        break;
                    }
                case tag_time:
                    {
                        time = deserialize.read_integer();
                        break;
                    }
                case tag_currency:
                    {
                        currency = deserialize.read_integer();
                        break;
                    }
                case tag_price:
                    {
                        price = deserialize.read_integer();
                        break;
                    }
                case tag_goodNum:
                    {
                        goodNum = deserialize.read_integer();
                        break;
                    }
                case tag_goodId:
                    {
                        goodId = deserialize.read_integer();
                        break;
                    }
                case tag_getRid:
                    {
                        getRid = deserialize.read_integer();
                        break;
                    }
                // Tags 7 to 10 are string fields and use read_string. The reader chosen in each
                // case must match the writer encode uses for the same tag, here write_string.
                case tag_cdKey:
                    {
                        cdKey = deserialize.read_string();
                        break;
                    }
                case tag_getCdKey:
                    {
                        getCdKey = deserialize.read_string();
                        break;
                    }
                case tag_name:
                    {
                        name = deserialize.read_string();
                        break;
                    }
                case tag_getName:
                    {
                        getName = deserialize.read_string();
                        break;
                    }
                // Unknown tags do not stop the loop, so input that carries extra tags still fills
                // the fields this type knows.
                default:
                    {
                        deserialize.read_unknow_data();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the serializer on the stream, writes each present field in tag order 0 to 10 with
        /// the writer for its type, and returns what serialize.close reports. Example: if only
        /// uniqueIndex and name were set, only tags 0 and 9 are written and the other nine are
        /// skipped.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_uniqueIndex)) {
                serialize.write_integer(uniqueIndex, tag_uniqueIndex);
            }
            if (has_field.has_field(tag_time)) {
                serialize.write_integer(time, tag_time);
            }
            if (has_field.has_field(tag_currency)) {
                serialize.write_integer(currency, tag_currency);
            }
            if (has_field.has_field(tag_price)) {
                serialize.write_integer(price, tag_price);
            }
            if (has_field.has_field(tag_goodNum)) {
                serialize.write_integer(goodNum, tag_goodNum);
            }
            if (has_field.has_field(tag_goodId)) {
                serialize.write_integer(goodId, tag_goodId);
            }
            if (has_field.has_field(tag_getRid)) {
                serialize.write_integer(getRid, tag_getRid);
            }
            // String fields use write_string, which mirrors read_string in decode for tags 7 to
            // 10.
            if (has_field.has_field(tag_cdKey)) {
                serialize.write_string(cdKey, tag_cdKey);
            }
            if (has_field.has_field(tag_getCdKey)) {
                serialize.write_string(getCdKey, tag_getCdKey);
            }
            if (has_field.has_field(tag_name)) {
                serialize.write_string(name, tag_name);
            }
            if (has_field.has_field(tag_getName)) {
                serialize.write_string(getName, tag_getName);
            }

            // close comes after every write, and the int it yields is returned to the caller
            // unchanged.
            return serialize.close();
        }
    }
}
