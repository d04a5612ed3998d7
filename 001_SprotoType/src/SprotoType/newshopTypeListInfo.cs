/*
 * Holds thirteen optional fields in tags 0 to 12 and converts them to and from the Sproto wire
 * form. Eleven are integers, petName is a string and canCallPrice is a boolean. Setters record
 * presence in the base class's has_field set, and the buffer constructor runs decode, which fills
 * fields through those setters. encode then writes only the fields marked present, in ascending
 * tag order, so an unset field and a field holding its default look different on the wire.
 */
namespace SprotoType
{
    public class newshopTypeListInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// itemLevel has the highest tag, 12, so the presence set gets 13 slots, one for each tag
        /// from 0 to 12.
        /// </summary>
        private const int max_field_count = tag_itemLevel + 1;
        /// <summary>
        /// No field starts present; a field has to be assigned before encode will write it.
        /// </summary>
        public newshopTypeListInfo():
            base(max_field_count) {}
        /// <summary>
        /// Decoding runs as part of construction, so the instance is populated before the caller
        /// sees it. Tags missing from the bytes stay unset and their Has* getters return false.
        /// </summary>
        public newshopTypeListInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        /// <summary>
        /// Tag numbers are what travel with each value, so a tag must keep its number for encode
        /// and decode to agree on which field it is.
        /// </summary>
        protected const int tag_uniqueIndex = 0;
        private long _uniqueIndex;
        /// <summary>
        /// Any assignment, 0 included, marks the tag present. No member here resets the mark.
        /// </summary>
        public long uniqueIndex{
            get { return _uniqueIndex; }
            set {
                has_field.set_field (tag_uniqueIndex, true);
                _uniqueIndex = value; 
            }
        }
        public bool HasUniqueIndex{
            get { 
                return has_field.has_field (tag_uniqueIndex);
            }
        }
        protected const int tag_overTime = 1;
        private long _overTime;
        public long overTime{
            get { return _overTime; }
            set {
                has_field.set_field (tag_overTime, true);
                _overTime = value; 
            }
        }
        public bool HasOverTime{
            get { 
                return has_field.has_field (tag_overTime);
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
        /// <summary>
        /// Here goodId is tag 4 and goodNum is tag 5, the reverse of newshopRecordInfo. Tags are
        /// local to each type, so code that copies values between the two types must go by property
        /// name and not by tag number.
        /// </summary>
        protected const int tag_goodId = 4;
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
        protected const int tag_goodNum = 5;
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
        protected const int tag_level = 6;
        private long _level;
        public long level{
            get { return _level; }
            set {
                has_field.set_field (tag_level, true);
                _level = value; 
            }
        }
        public bool HasLevel{
            get { 
                return has_field.has_field (tag_level);
            }
        }
        protected const int tag_trans = 7;
        private long _trans;
        public long trans{
            get { return _trans; }
            set {
                has_field.set_field (tag_trans, true);
                _trans = value; 
            }
        }
        public bool HasTrans{
            get { 
                return has_field.has_field (tag_trans);
            }
        }
        protected const int tag_sellerRid = 8;
        private long _sellerRid;
        public long sellerRid{
            get { return _sellerRid; }
            set {
                has_field.set_field (tag_sellerRid, true);
                _sellerRid = value; 
            }
        }
        public bool HasSellerRid{
            get { 
                return has_field.has_field (tag_sellerRid);
            }
        }
        protected const int tag_petStar = 9;
        private long _petStar;
        public long petStar{
            get { return _petStar; }
            set {
                has_field.set_field (tag_petStar, true);
                _petStar = value; 
            }
        }
        public bool HasPetStar{
            get { 
                return has_field.has_field (tag_petStar);
            }
        }
        /// <summary>
        /// The only string field. Its default is null, and assigning null still counts as set for
        /// HasPetName and for encode.
        /// </summary>
        protected const int tag_petName = 10;
        private string _petName;
        public string petName{
            get { return _petName; }
            set {
                has_field.set_field (tag_petName, true);
                _petName = value; 
            }
        }
        public bool HasPetName{
            get { 
                return has_field.has_field (tag_petName);
            }
        }
        /// <summary>
        /// The only boolean field. An explicit false cannot be told apart from the default false
        /// except through HasCanCallPrice.
        /// </summary>
        protected const int tag_canCallPrice = 11;
        private bool _canCallPrice;
        public bool canCallPrice{
            get { return _canCallPrice; }
            set {
                has_field.set_field (tag_canCallPrice, true);
                _canCallPrice = value; 
            }
        }
        public bool HasCanCallPrice{
            get { 
                return has_field.has_field (tag_canCallPrice);
            }
        }
        /// <summary>
        /// itemLevel holds the last tag, 12, so it is the term in max_field_count. A new field
        /// would take tag 13 and would have to replace it there.
        /// </summary>
        protected const int tag_itemLevel = 12;
        private long _itemLevel;
        public long itemLevel{
            get { return _itemLevel; }
            set {
                has_field.set_field (tag_itemLevel, true);
                _itemLevel = value; 
            }
        }
        public bool HasItemLevel{
            get { 
                return has_field.has_field (tag_itemLevel);
            }
        }
        /// <summary>
        /// Loops over read_tag until it returns -1, choosing for each tag the reader that matches
        /// the field type: read_integer for eleven tags, read_string for tag 10 and read_boolean
        /// for tag 11. Assigning through the properties marks each decoded field present. A
        /// repeated tag overwrites the earlier value.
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
                case tag_overTime:
                    {
                        overTime = deserialize.read_integer();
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
                case tag_goodId:
                    {
                        goodId = deserialize.read_integer();
                        break;
                    }
                case tag_goodNum:
                    {
                        goodNum = deserialize.read_integer();
                        break;
                    }
                case tag_level:
                    {
                        level = deserialize.read_integer();
                        break;
                    }
                case tag_trans:
                    {
                        trans = deserialize.read_integer();
                        break;
                    }
                case tag_sellerRid:
                    {
                        sellerRid = deserialize.read_integer();
                        break;
                    }
                case tag_petStar:
                    {
                        petStar = deserialize.read_integer();
                        break;
                    }
                case tag_petName:
                    {
                        petName = deserialize.read_string();
                        break;
                    }
                // Tag 11 is read with read_boolean, which pairs with write_boolean in encode.
                // Using an integer reader here would not match how the field is written.
                case tag_canCallPrice:
                    {
                        canCallPrice = deserialize.read_boolean();
                        break;
                    }
                case tag_itemLevel:
                    {
                        itemLevel = deserialize.read_integer();
                        break;
                    }
                // Tags this type does not define are passed to read_unknow_data and leave every
                // field untouched.
                default:
                    {
                        deserialize.read_unknow_data();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the serializer on the stream and writes present fields in tag order 0 to 12, each
        /// with the writer for its type, then returns the result of serialize.close. Example: with
        /// only price and canCallPrice set, only tags 3 and 11 are written.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_uniqueIndex)) {
                serialize.write_integer(uniqueIndex, tag_uniqueIndex);
            }
            if (has_field.has_field(tag_overTime)) {
                serialize.write_integer(overTime, tag_overTime);
            }
            if (has_field.has_field(tag_currency)) {
                serialize.write_integer(currency, tag_currency);
            }
            if (has_field.has_field(tag_price)) {
                serialize.write_integer(price, tag_price);
            }
            if (has_field.has_field(tag_goodId)) {
                serialize.write_integer(goodId, tag_goodId);
            }
            if (has_field.has_field(tag_goodNum)) {
                serialize.write_integer(goodNum, tag_goodNum);
            }
            if (has_field.has_field(tag_level)) {
                serialize.write_integer(level, tag_level);
            }
            if (has_field.has_field(tag_trans)) {
                serialize.write_integer(trans, tag_trans);
            }
            if (has_field.has_field(tag_sellerRid)) {
                serialize.write_integer(sellerRid, tag_sellerRid);
            }
            if (has_field.has_field(tag_petStar)) {
                serialize.write_integer(petStar, tag_petStar);
            }
            // petName is the one field written with write_string; every other field except
            // canCallPrice uses write_integer.
            if (has_field.has_field(tag_petName)) {
                serialize.write_string(petName, tag_petName);
            }
            // canCallPrice uses write_boolean, matching read_boolean in decode.
            if (has_field.has_field(tag_canCallPrice)) {
                serialize.write_boolean(canCallPrice, tag_canCallPrice);
            }
            if (has_field.has_field(tag_itemLevel)) {
                serialize.write_integer(itemLevel, tag_itemLevel);
            }

            // Closing after the last write finishes the encoding, and its int result is passed
            // back to the caller unchanged.
            return serialize.close();
        }
    }
}
