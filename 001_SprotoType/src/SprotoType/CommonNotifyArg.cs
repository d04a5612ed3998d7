/*
 * Carries one flat record of up to 27 optional values at tags 0 through 26: 22 integers, one
 * boolean at tag 2 and four strings, with no nested types. A setter marks its tag in the inherited
 * has_field set, and encode emits only marked tags in ascending order. Decode walks the buffer's
 * tags until read_tag returns -1 and assigns through those setters, so decoded fields are marked
 * too. No field is required, so a reader should check each Has* property rather than trust a zero
 * or null from a getter.
 */
using Sproto;

namespace SprotoType {
    /// <summary>
    /// Unlike the request types in the other files, this class derives from SprotoTypeBase directly
    /// instead of being nested in a container class, so it can be constructed and passed around on
    /// its own.
    /// </summary>
    public class CommonNotifyArg : SprotoTypeBase{
        /// <summary>
        /// 27 covers tags 0..26. This count, the highest decode case and the highest setter index
        /// must stay in step.
        /// </summary>
        private static int max_field_count = 27;
        public CommonNotifyArg () : base(max_field_count) {
        }
        /// <summary>
        /// Populates the record from the buffer during construction. A tag absent from the buffer
        /// never reaches a setter, so it is not marked.
        /// </summary>
        public CommonNotifyArg (byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }
        /// <summary>
        /// Called from the buffer constructor. It fills fields only through their setters, never
        /// through the backing fields.
        /// </summary>
        protected override void decode () {
            int tag = -1;
            // Tags may arrive in any order, since each is dispatched by its value. A repeated tag
            // overwrites the earlier value.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                    case 0:
                        this.petIndex = this.deserialize.read_integer ();
                        break;
                    case 1:
                        this.growArgType = this.deserialize.read_integer ();
                        break;
                    case 2:
                        // Tag 2 is the only boolean in the record. It is read with read_boolean,
                        // and encode pairs it with write_boolean.
                        this.isGrowFull = this.deserialize.read_boolean ();
                        break;
                    case 3:
                        this.rideLevel = this.deserialize.read_integer ();
                        break;
                    case 4:
                        this.trans = this.deserialize.read_integer ();
                        break;
                    case 5:
                        this.interval = this.deserialize.read_integer ();
                        break;
                    case 6:
                        this.manorId = this.deserialize.read_integer ();
                        break;
                    case 7:
                        // Tag 7 is the first of the four string fields; the others are tags 24, 25
                        // and 26.
                        this.name = this.deserialize.read_string ();
                        break;
                    case 8:
                        this.itemId = this.deserialize.read_integer ();
                        break;
                    case 9:
                        this.itemNum = this.deserialize.read_integer ();
                        break;
                    case 10:
                        this.rid = this.deserialize.read_integer ();
                        break;
                    case 11:
                        this.buildType = this.deserialize.read_integer ();
                        break;
                    case 12:
                        this.level = this.deserialize.read_integer ();
                        break;
                    case 13:
                        this.point = this.deserialize.read_integer ();
                        break;
                    case 14:
                        this.petId = this.deserialize.read_integer ();
                        break;
                    case 15:
                        this.currency = this.deserialize.read_integer ();
                        break;
                    case 16:
                        this.price = this.deserialize.read_integer ();
                        break;
                    case 17:
                        this.time = this.deserialize.read_integer ();
                        break;
                    case 18:
                        this.type = this.deserialize.read_integer ();
                        break;
                    case 19:
                        this.skillId = this.deserialize.read_integer ();
                        break;
                    case 20:
                        this.skillLevel = this.deserialize.read_integer ();
                        break;
                    case 21:
                        this.map = this.deserialize.read_integer ();
                        break;
                    case 22:
                        this.count = this.deserialize.read_integer ();
                        break;
                    case 23:
                        // isStr is read as an integer, not a boolean, so any long value is
                        // accepted and stored as it is.
                        this.isStr = this.deserialize.read_integer ();
                        break;
                    case 24:
                        this.str1 = this.deserialize.read_string ();
                        break;
                    case 25:
                        this.str2 = this.deserialize.read_string ();
                        break;
                    case 26:
                        this.str3 = this.deserialize.read_string ();
                        break;
                    // Tags above 26 are consumed and discarded, so a record re-encoded after
                    // decoding carries only tags 0..26.
                    default:
                        this.deserialize.read_unknow_data ();
                        break;
                }
            }
        }
        /// <summary>
        /// Each of the 27 branches checks one presence bit. For instance, a record with only itemId
        /// (tag 8) and itemNum (tag 9) set produces exactly two fields, 8 then 9.
        /// </summary>
        public override int encode (SprotoStream stream) {
            this.serialize.open (stream);
            if(this.has_field.has_field(0))
                this.serialize.write_integer (petIndex, 0);
            if(this.has_field.has_field(1))
                this.serialize.write_integer (growArgType, 1);
            // The boolean at tag 2 is written whenever its bit is set, including when the value is
            // false.
            if(this.has_field.has_field(2))
                this.serialize.write_boolean (isGrowFull, 2);
            if(this.has_field.has_field(3))
                this.serialize.write_integer (rideLevel, 3);
            if(this.has_field.has_field(4))
                this.serialize.write_integer (trans, 4);
            if(this.has_field.has_field(5))
                this.serialize.write_integer (interval, 5);
            if(this.has_field.has_field(6))
                this.serialize.write_integer (manorId, 6);
            if(this.has_field.has_field(7))
                this.serialize.write_string (name, 7);
            if(this.has_field.has_field(8))
                this.serialize.write_integer (itemId, 8);
            if(this.has_field.has_field(9))
                this.serialize.write_integer (itemNum, 9);
            if(this.has_field.has_field(10))
                this.serialize.write_integer (rid, 10);
            if(this.has_field.has_field(11))
                this.serialize.write_integer (buildType, 11);
            if(this.has_field.has_field(12))
                this.serialize.write_integer (level, 12);
            if(this.has_field.has_field(13))
                this.serialize.write_integer (point, 13);
            if(this.has_field.has_field(14))
                this.serialize.write_integer (petId, 14);
            if(this.has_field.has_field(15))
                this.serialize.write_integer (currency, 15);
            if(this.has_field.has_field(16))
                this.serialize.write_integer (price, 16);
            if(this.has_field.has_field(17))
                this.serialize.write_integer (time, 17);
            if(this.has_field.has_field(18))
                this.serialize.write_integer (type, 18);
            if(this.has_field.has_field(19))
                this.serialize.write_integer (skillId, 19);
            if(this.has_field.has_field(20))
                this.serialize.write_integer (skillLevel, 20);
            if(this.has_field.has_field(21))
                this.serialize.write_integer (map, 21);
            if(this.has_field.has_field(22))
                this.serialize.write_integer (count, 22);
            // isStr at tag 23 is written as an integer, matching how decode reads it.
            if(this.has_field.has_field(23))
                this.serialize.write_integer (isStr, 23);
            if(this.has_field.has_field(24))
                this.serialize.write_string (str1, 24);
            if(this.has_field.has_field(25))
                this.serialize.write_string (str2, 25);
            if(this.has_field.has_field(26))
                this.serialize.write_string (str3, 26);
            // Returns the int from serialize.close once every present field has been written.
            return this.serialize.close ();
        }
        private long _petIndex;
        public long petIndex {
            // Because the bit is set before the value is stored, any assignment, including 0,
            // marks petIndex present and makes encode send it.
            set { has_field.set_field(0, true); _petIndex = value; }
            get { return _petIndex; }
        }
        /// <summary>
        /// The Has* properties are the only way to tell an unset field from one explicitly set to
        /// its default.
        /// </summary>
        public bool HasPetIndex {
            get { return has_field.has_field(0); }
        }
        private long _growArgType;
        public long growArgType {
            set { has_field.set_field(1, true); _growArgType = value; }
            get { return _growArgType; }
        }
        public bool HasGrowArgType {
            get { return has_field.has_field(1); }
        }
        /// <summary>
        /// Defaults to false. Check HasIsGrowFull to tell a sent false from an absent field.
        /// </summary>
        private bool _isGrowFull;
        public bool isGrowFull {
            set { has_field.set_field(2, true); _isGrowFull = value; }
            get { return _isGrowFull; }
        }
        public bool HasIsGrowFull {
            get { return has_field.has_field(2); }
        }
        private long _rideLevel;
        public long rideLevel {
            set { has_field.set_field(3, true); _rideLevel = value; }
            get { return _rideLevel; }
        }
        public bool HasRideLevel {
            get { return has_field.has_field(3); }
        }
        private long _trans;
        public long trans {
            set { has_field.set_field(4, true); _trans = value; }
            get { return _trans; }
        }
        public bool HasTrans {
            get { return has_field.has_field(4); }
        }
        private long _interval;
        public long interval {
            set { has_field.set_field(5, true); _interval = value; }
            get { return _interval; }
        }
        public bool HasInterval {
            get { return has_field.has_field(5); }
        }
        private long _manorId;
        public long manorId {
            set { has_field.set_field(6, true); _manorId = value; }
            get { return _manorId; }
        }
        public bool HasManorId {
            get { return has_field.has_field(6); }
        }
        /// <summary>
        /// A null assignment still marks tag 7 present, because the setter does not look at the
        /// value.
        /// </summary>
        private string _name;
        public string name {
            set { has_field.set_field(7, true); _name = value; }
            get { return _name; }
        }
        public bool HasName {
            get { return has_field.has_field(7); }
        }
        private long _itemId;
        public long itemId {
            set { has_field.set_field(8, true); _itemId = value; }
            get { return _itemId; }
        }
        public bool HasItemId {
            get { return has_field.has_field(8); }
        }
        private long _itemNum;
        public long itemNum {
            set { has_field.set_field(9, true); _itemNum = value; }
            get { return _itemNum; }
        }
        public bool HasItemNum {
            get { return has_field.has_field(9); }
        }
        /// <summary>
        /// rid sits at tag 10 in this record, while voiceTypeInfo in Chat_SendMsg keeps its rid at
        /// tag 0. Tag numbers are per type, not per name.
        /// </summary>
        private long _rid;
        public long rid {
            set { has_field.set_field(10, true); _rid = value; }
            get { return _rid; }
        }
        public bool HasRid {
            get { return has_field.has_field(10); }
        }
        private long _buildType;
        public long buildType {
            set { has_field.set_field(11, true); _buildType = value; }
            get { return _buildType; }
        }
        public bool HasBuildType {
            get { return has_field.has_field(11); }
        }
        private long _level;
        public long level {
            set { has_field.set_field(12, true); _level = value; }
            get { return _level; }
        }
        public bool HasLevel {
            get { return has_field.has_field(12); }
        }
        private long _point;
        public long point {
            set { has_field.set_field(13, true); _point = value; }
            get { return _point; }
        }
        public bool HasPoint {
            get { return has_field.has_field(13); }
        }
        private long _petId;
        public long petId {
            set { has_field.set_field(14, true); _petId = value; }
            get { return _petId; }
        }
        public bool HasPetId {
            get { return has_field.has_field(14); }
        }
        private long _currency;
        public long currency {
            set { has_field.set_field(15, true); _currency = value; }
            get { return _currency; }
        }
        public bool HasCurrency {
            get { return has_field.has_field(15); }
        }
        private long _price;
        public long price {
            set { has_field.set_field(16, true); _price = value; }
            get { return _price; }
        }
        public bool HasPrice {
            get { return has_field.has_field(16); }
        }
        private long _time;
        public long time {
            set { has_field.set_field(17, true); _time = value; }
            get { return _time; }
        }
        public bool HasTime {
            get { return has_field.has_field(17); }
        }
        /// <summary>
        /// type uses tag 18 here but tag 0 in Chat_SendMsg.request, so match fields by tag within
        /// each type rather than by name.
        /// </summary>
        private long _type;
        public long type {
            set { has_field.set_field(18, true); _type = value; }
            get { return _type; }
        }
        public bool HasType {
            get { return has_field.has_field(18); }
        }
        private long _skillId;
        public long skillId {
            set { has_field.set_field(19, true); _skillId = value; }
            get { return _skillId; }
        }
        public bool HasSkillId {
            get { return has_field.has_field(19); }
        }
        private long _skillLevel;
        public long skillLevel {
            set { has_field.set_field(20, true); _skillLevel = value; }
            get { return _skillLevel; }
        }
        public bool HasSkillLevel {
            get { return has_field.has_field(20); }
        }
        private long _map;
        public long map {
            set { has_field.set_field(21, true); _map = value; }
            get { return _map; }
        }
        public bool HasMap {
            get { return has_field.has_field(21); }
        }
        private long _count;
        public long count {
            set { has_field.set_field(22, true); _count = value; }
            get { return _count; }
        }
        public bool HasCount {
            get { return has_field.has_field(22); }
        }
        /// <summary>
        /// The backing store for isStr is a long. The Has* flag, not a nonzero value, tells whether
        /// it was sent.
        /// </summary>
        private long _isStr;
        public long isStr {
            set { has_field.set_field(23, true); _isStr = value; }
            get { return _isStr; }
        }
        public bool HasIsStr {
            get { return has_field.has_field(23); }
        }
        /// <summary>
        /// Tags 24 through 26 hold three independent strings. Setting str3 without str1 or str2
        /// sends only tag 26.
        /// </summary>
        private string _str1;
        public string str1 {
            set { has_field.set_field(24, true); _str1 = value; }
            get { return _str1; }
        }
        public bool HasStr1 {
            get { return has_field.has_field(24); }
        }
        private string _str2;
        public string str2 {
            set { has_field.set_field(25, true); _str2 = value; }
            get { return _str2; }
        }
        public bool HasStr2 {
            get { return has_field.has_field(25); }
        }
        private string _str3;
        public string str3 {
            set { has_field.set_field(26, true); _str3 = value; }
            get { return _str3; }
        }
        /// <summary>
        /// The last presence check. Tag 26 is the highest index used, one below max_field_count.
        /// </summary>
        public bool HasStr3 {
            get { return has_field.has_field(26); }
        }
    }
}
