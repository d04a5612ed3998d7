/*
 * Holds fifteen optional integer fields in tags 0 to 14 and converts them to and from the Sproto
 * wire form. Every field follows the same pattern: a setter that stores the value and marks its
 * tag in the base class's has_field set, and a Has* getter that reads the mark back. The buffer
 * constructor runs decode, which fills fields through those setters. encode writes only marked
 * fields, in ascending tag order, so a sender can transmit any subset and the receiver can tell
 * which ones arrived.
 */
namespace SprotoType
{
    public class photoPetInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// uploadType holds the highest tag, 14, so the presence set gets 15 slots, one for each
        /// tag from 0 to 14.
        /// </summary>
        private const int max_field_count = tag_uploadType + 1;
        /// <summary>
        /// Starts with no field present. Only fields assigned afterwards are encoded.
        /// </summary>
        public photoPetInfo():
            base(max_field_count) {}
        /// <summary>
        /// Decoding runs inside the constructor, after the base constructor has received the
        /// buffer. Fields missing from the bytes keep 0 and read as absent.
        /// </summary>
        public photoPetInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        /// <summary>
        /// The tag constant is the field's identity on the wire. encode passes it with the value
        /// and decode matches on it, so both sides must use the same number.
        /// </summary>
        protected const int tag_petId = 0;
        private long _petId;
        /// <summary>
        /// Every setter in this class marks presence even for 0, and none clears it.
        /// </summary>
        public long petId{
            get { return _petId; }
            set {
                has_field.set_field (tag_petId, true);
                _petId = value; 
            }
        }
        /// <summary>
        /// Use this rather than comparing petId with 0 to learn whether the field was sent.
        /// </summary>
        public bool HasPetId{
            get { 
                return has_field.has_field (tag_petId);
            }
        }
        /// <summary>
        /// Tags 1 through 4 follow petId with no gaps. Inserting a field between them would shift
        /// every later tag and break agreement with existing encoders and decoders.
        /// </summary>
        protected const int tag_hpMax = 1;
        private long _hpMax;
        public long hpMax{
            get { return _hpMax; }
            set {
                has_field.set_field (tag_hpMax, true);
                _hpMax = value; 
            }
        }
        public bool HasHpMax{
            get { 
                return has_field.has_field (tag_hpMax);
            }
        }
        protected const int tag_physicalAttack = 2;
        private long _physicalAttack;
        public long physicalAttack{
            get { return _physicalAttack; }
            set {
                has_field.set_field (tag_physicalAttack, true);
                _physicalAttack = value; 
            }
        }
        public bool HasPhysicalAttack{
            get { 
                return has_field.has_field (tag_physicalAttack);
            }
        }
        protected const int tag_physicalDefense = 3;
        private long _physicalDefense;
        public long physicalDefense{
            get { return _physicalDefense; }
            set {
                has_field.set_field (tag_physicalDefense, true);
                _physicalDefense = value; 
            }
        }
        public bool HasPhysicalDefense{
            get { 
                return has_field.has_field (tag_physicalDefense);
            }
        }
        protected const int tag_agile = 4;
        private long _agile;
        public long agile{
            get { return _agile; }
            set {
                has_field.set_field (tag_agile, true);
                _agile = value; 
            }
        }
        public bool HasAgile{
            get { 
                return has_field.has_field (tag_agile);
            }
        }
        /// <summary>
        /// earth, water, fire and wind take the consecutive tags 5 to 8 and are handled exactly
        /// like the other integer fields.
        /// </summary>
        protected const int tag_earth = 5;
        private long _earth;
        public long earth{
            get { return _earth; }
            set {
                has_field.set_field (tag_earth, true);
                _earth = value; 
            }
        }
        public bool HasEarth{
            get { 
                return has_field.has_field (tag_earth);
            }
        }
        protected const int tag_water = 6;
        private long _water;
        public long water{
            get { return _water; }
            set {
                has_field.set_field (tag_water, true);
                _water = value; 
            }
        }
        public bool HasWater{
            get { 
                return has_field.has_field (tag_water);
            }
        }
        protected const int tag_fire = 7;
        private long _fire;
        public long fire{
            get { return _fire; }
            set {
                has_field.set_field (tag_fire, true);
                _fire = value; 
            }
        }
        public bool HasFire{
            get { 
                return has_field.has_field (tag_fire);
            }
        }
        protected const int tag_wind = 8;
        private long _wind;
        public long wind{
            get { return _wind; }
            set {
                has_field.set_field (tag_wind, true);
                _wind = value; 
            }
        }
        public bool HasWind{
            get { 
                return has_field.has_field (tag_wind);
            }
        }
        /// <summary>
        /// score is tag 9 and, like every field here, is stored as a long with no range check on
        /// set or decode.
        /// </summary>
        protected const int tag_score = 9;
        private long _score;
        public long score{
            get { return _score; }
            set {
                has_field.set_field (tag_score, true);
                _score = value; 
            }
        }
        public bool HasScore{
            get { 
                return has_field.has_field (tag_score);
            }
        }
        /// <summary>
        /// reheatTimes is tag 10. Its default 0 is indistinguishable from a sent 0 except through
        /// HasReheatTimes.
        /// </summary>
        protected const int tag_reheatTimes = 10;
        private long _reheatTimes;
        public long reheatTimes{
            get { return _reheatTimes; }
            set {
                has_field.set_field (tag_reheatTimes, true);
                _reheatTimes = value; 
            }
        }
        public bool HasReheatTimes{
            get { 
                return has_field.has_field (tag_reheatTimes);
            }
        }
        protected const int tag_level = 11;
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
        protected const int tag_trans = 12;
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
        /// <summary>
        /// pos is tag 13. Any long is accepted, and decode stores whatever read_integer returns.
        /// </summary>
        protected const int tag_pos = 13;
        private long _pos;
        public long pos{
            get { return _pos; }
            set {
                has_field.set_field (tag_pos, true);
                _pos = value; 
            }
        }
        public bool HasPos{
            get { 
                return has_field.has_field (tag_pos);
            }
        }
        /// <summary>
        /// uploadType holds the last tag, 14, and is the term in max_field_count. A new field would
        /// take tag 15 and would have to replace it there.
        /// </summary>
        protected const int tag_uploadType = 14;
        private long _uploadType;
        public long uploadType{
            get { return _uploadType; }
            set {
                has_field.set_field (tag_uploadType, true);
                _uploadType = value; 
            }
        }
        public bool HasUploadType{
            get { 
                return has_field.has_field (tag_uploadType);
            }
        }
        /// <summary>
        /// Reads tags until read_tag returns -1. Every known tag, 0 to 14, is read with
        /// read_integer and stored through its property, which marks it present. The case order
        /// here does not matter because the switch matches on the tag value. A tag that repeats in
        /// the input overwrites the earlier value.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                case tag_petId:
                    {
                        petId = deserialize.read_integer();
                        break;
                    }
                case tag_hpMax:
                    {
                        hpMax = deserialize.read_integer();
                        break;
                    }
                case tag_physicalAttack:
                    {
                        physicalAttack = deserialize.read_integer();
                        break;
                    }
                case tag_physicalDefense:
                    {
                        physicalDefense = deserialize.read_integer();
                        break;
                    }
                case tag_agile:
                    {
                        agile = deserialize.read_integer();
                        break;
                    }
                case tag_earth:
                    {
                        earth = deserialize.read_integer();
                        break;
                    }
                case tag_water:
                    {
                        water = deserialize.read_integer();
                        break;
                    }
                case tag_fire:
                    {
                        fire = deserialize.read_integer();
                        break;
                    }
                case tag_wind:
                    {
                        wind = deserialize.read_integer();
                        break;
                    }
                case tag_score:
                    {
                        score = deserialize.read_integer();
                        break;
                    }
                case tag_reheatTimes:
                    {
                        reheatTimes = deserialize.read_integer();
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
                case tag_pos:
                    {
                        pos = deserialize.read_integer();
                        break;
                    }
                case tag_uploadType:
                    {
                        uploadType = deserialize.read_integer();
                        break;
                    }
                // Tags above 14, or any tag this type does not define, go to read_unknow_data and
                // leave all fields unchanged.
                default:
                    {
                        deserialize.read_unknow_data();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the serializer, writes each present field with write_integer in tag order 0 to 14,
        /// and returns what serialize.close reports. Example: with petId, score and pos set, only
        /// tags 0, 9 and 13 are written and the twelve unset fields are skipped.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            // Each check reads the same presence flag the setter marked, so the output holds
            // exactly the fields assigned since construction or decoded from the buffer.
            if (has_field.has_field(tag_petId)) {
                serialize.write_integer(petId, tag_petId);
            }
            if (has_field.has_field(tag_hpMax)) {
                serialize.write_integer(hpMax, tag_hpMax);
            }
            if (has_field.has_field(tag_physicalAttack)) {
                serialize.write_integer(physicalAttack, tag_physicalAttack);
            }
            if (has_field.has_field(tag_physicalDefense)) {
                serialize.write_integer(physicalDefense, tag_physicalDefense);
            }
            if (has_field.has_field(tag_agile)) {
                serialize.write_integer(agile, tag_agile);
            }
            if (has_field.has_field(tag_earth)) {
                serialize.write_integer(earth, tag_earth);
            }
            if (has_field.has_field(tag_water)) {
                serialize.write_integer(water, tag_water);
            }
            if (has_field.has_field(tag_fire)) {
                serialize.write_integer(fire, tag_fire);
            }
            if (has_field.has_field(tag_wind)) {
                serialize.write_integer(wind, tag_wind);
            }
            if (has_field.has_field(tag_score)) {
                serialize.write_integer(score, tag_score);
            }
            if (has_field.has_field(tag_reheatTimes)) {
                serialize.write_integer(reheatTimes, tag_reheatTimes);
            }
            if (has_field.has_field(tag_level)) {
                serialize.write_integer(level, tag_level);
            }
            if (has_field.has_field(tag_trans)) {
                serialize.write_integer(trans, tag_trans);
            }
            if (has_field.has_field(tag_pos)) {
                serialize.write_integer(pos, tag_pos);
            }
            if (has_field.has_field(tag_uploadType)) {
                serialize.write_integer(uploadType, tag_uploadType);
            }

            // close follows the last write, and its int result is returned to the caller
            // unchanged.
            return serialize.close();
        }
    }
}
