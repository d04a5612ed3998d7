/*
 * Defines a pet record and three nested records as Sproto message types that convert between C#
 * objects and the Sproto wire format. Every property setter sets a presence bit in the base
 * class's has_field before storing the value. encode writes only the properties whose bit is set,
 * each under its wire tag, so a round trip carries exactly the fields that were assigned or
 * decoded. The byte[] constructors give the buffer to SprotoTypeBase and call decode at once;
 * decode reads tags until read_tag returns -1 and assigns each value through the same setters. In
 * PetInfo the presence bit and the wire tag stop matching after bit 17, so the pair must be kept
 * together whenever a field is added or moved.
 */
using System.Collections.Generic;
using Sproto;
namespace SprotoType {
    /// <summary>
    /// Top-level pet record with 76 optional properties held at has_field bits 0 through 75. Its
    /// decode and encode translate those bits to wire tags between 0 and 83, and the tags have
    /// gaps. Inside this class a bit number and a tag number are therefore not interchangeable.
    /// </summary>
    public class PetInfo : SprotoTypeBase {
        /// <summary>
        /// Entry type for PetInfo.petUpList, with two optional integers at bits and tags 0 and 1.
        /// When PetInfo decodes tag 68, each entry's type value becomes its dictionary key.
        /// </summary>
        public class petUpListInfo : SprotoTypeBase
        {
            /// <summary>
            /// Backing value; it reads as 0 until assigned or decoded, so callers use HasType to
            /// tell a stored 0 from an absent field.
            /// </summary>
            private long _type;
            public long type {
                get { return _type; } 
                // The bit is set on every assignment, including an assignment of 0, so any write
                // makes the field part of the next encode; no member of this class clears the bit
                // again.
                set { has_field.set_field(0, true); _type = value; }
            }
            /// <summary>
            /// True once type has been set, either by a caller or by decode reading tag 0.
            /// </summary>
            public bool HasType {
                get { return has_field.has_field(0); }
            }
            private long _num;
            public long num {
                get { return _num; } 
                // Bit 1 is paired with wire tag 1 in both decode and encode.
                set { has_field.set_field(1, true); _num = value; }
            }
            public bool HasNum {
                get { return has_field.has_field(1); }
            }
            /// <summary>
            /// Empty instance for building a message by assignment; this class marks a property
            /// present only when its setter runs.
            /// </summary>
            public petUpListInfo() : base(max_field_count) {}
            /// <summary>
            /// Parses received bytes: the base class takes the buffer, then decode fills the
            /// properties through their setters, so each field found in the bytes reports true from
            /// its Has property afterwards.
            /// </summary>
            public petUpListInfo(byte[] buffer) : base(max_field_count, buffer) { decode (); }

            /// <summary>
            /// Reads one tag at a time. Because each value goes through a setter, a tag that
            /// appears twice leaves the later value in place, and every read also sets the matching
            /// presence bit.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                // read_tag returns -1 when no fields remain, which ends the loop; any other value
                // selects the reader for that tag's type.
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                    case 0:
                        // The integer reader is used for both fields of this type; the value lands
                        // in a long.
                        type = deserialize.read_integer ();
                        break;
                    case 1:
                        num = deserialize.read_integer ();
                        break;
                    // Tags this type does not define are consumed and discarded, so the reader
                    // stays aligned with the next field and messages carrying extra fields still
                    // decode.
                    default:
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
            }
            
            /// <summary>
            /// Opens the serializer on the given stream, writes each present field under its tag,
            /// and returns the int from close. Fields that were never assigned are left out of the
            /// output.
            /// </summary>
            public override int encode (SprotoStream stream) {
                serialize.open (stream);
                // The test is on the presence bit, not on the value, so an explicitly assigned 0
                // is still written.
                if (has_field.has_field (0)) {
                    serialize.write_integer (type, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (num, 1);
                }
                return serialize.close ();
            }
            /// <summary>
            /// Count passed to the base constructor; it matches the two properties at bits 0 and 1.
            /// </summary>
            private static int max_field_count = 2;
        }
        /// <summary>
        /// Nested record with 18 optional properties, each at a has_field bit equal to its wire
        /// tag, 0 through 17: one PetInitInfo object, one SkillInfo list and sixteen integers.
        /// PetInfo holds a list of these at tag 62.
        /// </summary>
        public class saveDetailInfo : SprotoTypeBase
        {
            private PetInitInfo _initInfo;
            public PetInitInfo initInfo {
                get { return _initInfo; } 
                // Bit 0 and tag 0; decode fills this with read_obj<PetInitInfo> and encode writes
                // it with write_obj.
                set { has_field.set_field(0, true); _initInfo = value; }
            }
            public bool HasInitInfo {
                get { return has_field.has_field(0); }
            }
            /// <summary>
            /// atkArg through dexArg sit at bits and tags 1 to 4 here; PetInfo has fields with the
            /// same names at bits 40 to 43 and tags 48 to 51.
            /// </summary>
            private long _atkArg;
            public long atkArg {
                get { return _atkArg; } 
                set { has_field.set_field(1, true); _atkArg = value; }
            }
            public bool HasAtkArg {
                get { return has_field.has_field(1); }
            }
            private long _vitArg;
            public long vitArg {
                get { return _vitArg; } 
                set { has_field.set_field(2, true); _vitArg = value; }
            }
            public bool HasVitArg {
                get { return has_field.has_field(2); }
            }
            private long _defArg;
            public long defArg {
                get { return _defArg; } 
                set { has_field.set_field(3, true); _defArg = value; }
            }
            public bool HasDefArg {
                get { return has_field.has_field(3); }
            }
            private long _dexArg;
            public long dexArg {
                get { return _dexArg; } 
                set { has_field.set_field(4, true); _dexArg = value; }
            }
            public bool HasDexArg {
                get { return has_field.has_field(4); }
            }
            /// <summary>
            /// vitality through trans occupy bits and tags 5 to 10 in declaration order.
            /// </summary>
            private long _vitality;
            public long vitality {
                get { return _vitality; } 
                set { has_field.set_field(5, true); _vitality = value; }
            }
            public bool HasVitality {
                get { return has_field.has_field(5); }
            }
            private long _strength;
            public long strength {
                get { return _strength; } 
                set { has_field.set_field(6, true); _strength = value; }
            }
            public bool HasStrength {
                get { return has_field.has_field(6); }
            }
            private long _stamina;
            public long stamina {
                get { return _stamina; } 
                set { has_field.set_field(7, true); _stamina = value; }
            }
            public bool HasStamina {
                get { return has_field.has_field(7); }
            }
            private long _speed;
            public long speed {
                get { return _speed; } 
                set { has_field.set_field(8, true); _speed = value; }
            }
            public bool HasSpeed {
                get { return has_field.has_field(8); }
            }
            private long _level;
            public long level {
                get { return _level; } 
                set { has_field.set_field(9, true); _level = value; }
            }
            public bool HasLevel {
                get { return has_field.has_field(9); }
            }
            private long _trans;
            public long trans {
                get { return _trans; } 
                set { has_field.set_field(10, true); _trans = value; }
            }
            public bool HasTrans {
                get { return has_field.has_field(10); }
            }
            /// <summary>
            /// List-valued field at bit and tag 11. The presence bit follows assignment of the list
            /// reference, not its contents, so items added to a list that is already assigned are
            /// picked up by the next encode without calling the setter again.
            /// </summary>
            private List<SkillInfo> _skills;
            public List<SkillInfo> skills {
                get { return _skills; } 
                set { has_field.set_field(11, true); _skills = value; }
            }
            public bool HasSkills {
                get { return has_field.has_field(11); }
            }
            /// <summary>
            /// hpMax through score continue at bits and tags 12 to 17, so the positions of
            /// same-named fields in PetInfo differ; for example hpMax is bit 9 there.
            /// </summary>
            private long _hpMax;
            public long hpMax {
                get { return _hpMax; } 
                set { has_field.set_field(12, true); _hpMax = value; }
            }
            public bool HasHpMax {
                get { return has_field.has_field(12); }
            }
            private long _physicalAttack;
            public long physicalAttack {
                get { return _physicalAttack; } 
                set { has_field.set_field(13, true); _physicalAttack = value; }
            }
            public bool HasPhysicalAttack {
                get { return has_field.has_field(13); }
            }
            private long _physicalDefense;
            public long physicalDefense {
                get { return _physicalDefense; } 
                set { has_field.set_field(14, true); _physicalDefense = value; }
            }
            public bool HasPhysicalDefense {
                get { return has_field.has_field(14); }
            }
            private long _agile;
            public long agile {
                get { return _agile; } 
                set { has_field.set_field(15, true); _agile = value; }
            }
            public bool HasAgile {
                get { return has_field.has_field(15); }
            }
            /// <summary>
            /// petStar is bit and tag 16 here but bit 51 and tag 59 in PetInfo.
            /// </summary>
            private long _petStar;
            public long petStar {
                get { return _petStar; } 
                set { has_field.set_field(16, true); _petStar = value; }
            }
            public bool HasPetStar {
                get { return has_field.has_field(16); }
            }
            private long _score;
            public long score {
                get { return _score; } 
                set { has_field.set_field(17, true); _score = value; }
            }
            public bool HasScore {
                get { return has_field.has_field(17); }
            }
            /// <summary>
            /// Empty snapshot for building a message by assignment.
            /// </summary>
            public saveDetailInfo() : base(max_field_count) {}
            /// <summary>
            /// Decodes immediately; fields missing from the buffer keep their C# defaults, 0 or
            /// null.
            /// </summary>
            public saveDetailInfo(byte[] buffer) : base(max_field_count, buffer) { decode (); }

            /// <summary>
            /// Cases 0 to 17 map one to one onto the properties; tags 0 and 11 carry structured
            /// data and use object readers, while every other case reads an integer.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                    case 0:
                        // read_obj<PetInitInfo> builds the nested record from this field's bytes.
                        initInfo = deserialize.read_obj<PetInitInfo> ();
                        break;
                    case 1:
                        atkArg = deserialize.read_integer ();
                        break;
                    case 2:
                        vitArg = deserialize.read_integer ();
                        break;
                    case 3:
                        defArg = deserialize.read_integer ();
                        break;
                    case 4:
                        dexArg = deserialize.read_integer ();
                        break;
                    case 5:
                        vitality = deserialize.read_integer ();
                        break;
                    case 6:
                        strength = deserialize.read_integer ();
                        break;
                    case 7:
                        stamina = deserialize.read_integer ();
                        break;
                    case 8:
                        speed = deserialize.read_integer ();
                        break;
                    case 9:
                        level = deserialize.read_integer ();
                        break;
                    case 10:
                        trans = deserialize.read_integer ();
                        break;
                    case 11:
                        // read_obj_list reads a sequence of SkillInfo records into the
                        // List<SkillInfo> that the setter stores.
                        skills = deserialize.read_obj_list<SkillInfo> ();
                        break;
                    case 12:
                        hpMax = deserialize.read_integer ();
                        break;
                    case 13:
                        physicalAttack = deserialize.read_integer ();
                        break;
                    case 14:
                        physicalDefense = deserialize.read_integer ();
                        break;
                    case 15:
                        agile = deserialize.read_integer ();
                        break;
                    case 16:
                        petStar = deserialize.read_integer ();
                        break;
                    case 17:
                        score = deserialize.read_integer ();
                        break;
                    default:
                        // Tags above 17 are skipped here so decoding continues with the next tag.
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
            }
            
            /// <summary>
            /// Writes the present fields in ascending tag order, the same order in which decode's
            /// cases list them.
            /// </summary>
            public override int encode (SprotoStream stream) {
                serialize.open (stream);
                if (has_field.has_field (0)) {
                    // The same write_obj name serves the single PetInitInfo here and the SkillInfo
                    // list at tag 11; the call is resolved by the argument's type.
                    serialize.write_obj (initInfo, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (atkArg, 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_integer (vitArg, 2);
                }
                if (has_field.has_field (3)) {
                    serialize.write_integer (defArg, 3);
                }
                if (has_field.has_field (4)) {
                    serialize.write_integer (dexArg, 4);
                }
                if (has_field.has_field (5)) {
                    serialize.write_integer (vitality, 5);
                }
                if (has_field.has_field (6)) {
                    serialize.write_integer (strength, 6);
                }
                if (has_field.has_field (7)) {
                    serialize.write_integer (stamina, 7);
                }
                if (has_field.has_field (8)) {
                    serialize.write_integer (speed, 8);
                }
                if (has_field.has_field (9)) {
                    serialize.write_integer (level, 9);
                }
                if (has_field.has_field (10)) {
                    serialize.write_integer (trans, 10);
                }
                if (has_field.has_field (11)) {
                    // The whole skills list is written under tag 11 and read back by
                    // read_obj_list<SkillInfo>.
                    serialize.write_obj (skills, 11);
                }
                if (has_field.has_field (12)) {
                    serialize.write_integer (hpMax, 12);
                }
                if (has_field.has_field (13)) {
                    serialize.write_integer (physicalAttack, 13);
                }
                if (has_field.has_field (14)) {
                    serialize.write_integer (physicalDefense, 14);
                }
                if (has_field.has_field (15)) {
                    serialize.write_integer (agile, 15);
                }
                if (has_field.has_field (16)) {
                    serialize.write_integer (petStar, 16);
                }
                if (has_field.has_field (17)) {
                    serialize.write_integer (score, 17);
                }
                // close finishes this record's fields, and its int result is returned.
                return serialize.close ();
            }
            /// <summary>
            /// 18 properties, bits 0 through 17.
            /// </summary>
            private static int max_field_count = 18;
        }
        /// <summary>
        /// Nested record with an integer rid and two strings at bits and tags 0 to 2; PetInfo holds
        /// one as tradeInfo at tag 61.
        /// </summary>
        public class tradeDetailInfo : SprotoTypeBase
        {
            private long _rid;
            public long rid {
                get { return _rid; } 
                set { has_field.set_field(0, true); _rid = value; }
            }
            public bool HasRid {
                get { return has_field.has_field(0); }
            }
            /// <summary>
            /// date is kept as the string that was received or assigned; this type neither parses
            /// nor checks it.
            /// </summary>
            private string _date;
            public string date {
                get { return _date; } 
                set { has_field.set_field(1, true); _date = value; }
            }
            public bool HasDate {
                get { return has_field.has_field(1); }
            }
            private string _name;
            public string name {
                get { return _name; } 
                set { has_field.set_field(2, true); _name = value; }
            }
            public bool HasName {
                get { return has_field.has_field(2); }
            }
            public tradeDetailInfo() : base(max_field_count) {}
            /// <summary>
            /// Decodes the three fields at once; any that are missing keep their defaults, 0 or
            /// null.
            /// </summary>
            public tradeDetailInfo(byte[] buffer) : base(max_field_count, buffer) { decode (); }

            /// <summary>
            /// Tags 1 and 2 are strings and use read_string; tag 0 is an integer.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                    case 0:
                        rid = deserialize.read_integer ();
                        break;
                    case 1:
                        date = deserialize.read_string ();
                        break;
                    case 2:
                        name = deserialize.read_string ();
                        break;
                    default:
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
            }
            
            /// <summary>
            /// Each of the three fields is written only if its bit is set, in tag order 0, 1, 2.
            /// </summary>
            public override int encode (SprotoStream stream) {
                serialize.open (stream);
                if (has_field.has_field (0)) {
                    serialize.write_integer (rid, 0);
                }
                if (has_field.has_field (1)) {
                    // Strings go through write_string, matching the read_string used in decode.
                    serialize.write_string (date, 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_string (name, 2);
                }
                return serialize.close ();
            }
            /// <summary>
            /// Three properties, bits 0 to 2.
            /// </summary>
            private static int max_field_count = 3;
        }

        /// <summary>
        /// From here to usePetSkin the setters use bits 0 to 75 in declaration order. Up to
        /// physicalAttack at bit 17 the wire tag equals the bit; after that it does not.
        /// </summary>
        private long _petIndex;
        public long petIndex {
            get { return _petIndex; } 
            set { has_field.set_field(0, true); _petIndex = value; }
        }
        public bool HasPetIndex {
            get { return has_field.has_field(0); }
        }
        /// <summary>
        /// petId uses bit 1 and tag 1, like every field before bit 18.
        /// </summary>
        private long _petId;
        public long petId {
            get { return _petId; } 
            set { has_field.set_field(1, true); _petId = value; }
        }
        public bool HasPetId {
            get { return has_field.has_field(1); }
        }
        private long _level;
        public long level {
            get { return _level; } 
            set { has_field.set_field(2, true); _level = value; }
        }
        public bool HasLevel {
            get { return has_field.has_field(2); }
        }
        private long _exp;
        public long exp {
            get { return _exp; } 
            set { has_field.set_field(3, true); _exp = value; }
        }
        public bool HasExp {
            get { return has_field.has_field(3); }
        }
        /// <summary>
        /// The only string among PetInfo's fields; bit 4, tag 4, read with read_string and written
        /// with write_string.
        /// </summary>
        private string _name;
        public string name {
            get { return _name; } 
            set { has_field.set_field(4, true); _name = value; }
        }
        public bool HasName {
            get { return has_field.has_field(4); }
        }
        private long _imageId;
        public long imageId {
            get { return _imageId; } 
            set { has_field.set_field(5, true); _imageId = value; }
        }
        public bool HasImageId {
            get { return has_field.has_field(5); }
        }
        /// <summary>
        /// SkillInfo list at bit 6, tag 6; the same element type that saveDetailInfo stores at tag
        /// 11.
        /// </summary>
        private List<SkillInfo> _skills;
        public List<SkillInfo> skills {
            get { return _skills; } 
            set { has_field.set_field(6, true); _skills = value; }
        }
        public bool HasSkills {
            get { return has_field.has_field(6); }
        }
        private long _hp;
        public long hp {
            get { return _hp; } 
            set { has_field.set_field(7, true); _hp = value; }
        }
        public bool HasHp {
            get { return has_field.has_field(7); }
        }
        private long _mp;
        public long mp {
            get { return _mp; } 
            set { has_field.set_field(8, true); _mp = value; }
        }
        public bool HasMp {
            get { return has_field.has_field(8); }
        }
        private long _hpMax;
        public long hpMax {
            get { return _hpMax; } 
            set { has_field.set_field(9, true); _hpMax = value; }
        }
        public bool HasHpMax {
            get { return has_field.has_field(9); }
        }
        private long _mpMax;
        public long mpMax {
            get { return _mpMax; } 
            set { has_field.set_field(10, true); _mpMax = value; }
        }
        public bool HasMpMax {
            get { return has_field.has_field(10); }
        }
        private long _trans;
        public long trans {
            get { return _trans; } 
            set { has_field.set_field(11, true); _trans = value; }
        }
        public bool HasTrans {
            get { return has_field.has_field(11); }
        }
        /// <summary>
        /// earth, water, fire and wind use bits and tags 12 to 15.
        /// </summary>
        private long _earth;
        public long earth {
            get { return _earth; } 
            set { has_field.set_field(12, true); _earth = value; }
        }
        public bool HasEarth {
            get { return has_field.has_field(12); }
        }
        private long _water;
        public long water {
            get { return _water; } 
            set { has_field.set_field(13, true); _water = value; }
        }
        public bool HasWater {
            get { return has_field.has_field(13); }
        }
        private long _fire;
        public long fire {
            get { return _fire; } 
            set { has_field.set_field(14, true); _fire = value; }
        }
        public bool HasFire {
            get { return has_field.has_field(14); }
        }
        private long _wind;
        public long wind {
            get { return _wind; } 
            set { has_field.set_field(15, true); _wind = value; }
        }
        public bool HasWind {
            get { return has_field.has_field(15); }
        }
        private long _status;
        public long status {
            get { return _status; } 
            set { has_field.set_field(16, true); _status = value; }
        }
        public bool HasStatus {
            get { return has_field.has_field(16); }
        }
        private long _physicalAttack;
        public long physicalAttack {
            get { return _physicalAttack; } 
            set { has_field.set_field(17, true); _physicalAttack = value; }
        }
        public bool HasPhysicalAttack {
            get { return has_field.has_field(17); }
        }
        /// <summary>
        /// Bit 18 but wire tag 19, the first place where bit and tag split: decode's case 19 sets
        /// this property, and encode tests bit 18 and writes tag 19.
        /// </summary>
        private long _physicalDefense;
        public long physicalDefense {
            get { return _physicalDefense; } 
            set { has_field.set_field(18, true); _physicalDefense = value; }
        }
        public bool HasPhysicalDefense {
            get { return has_field.has_field(18); }
        }
        /// <summary>
        /// Bit 19, wire tag 21; no PetInfo field uses tag 20.
        /// </summary>
        private long _agile;
        public long agile {
            get { return _agile; } 
            set { has_field.set_field(19, true); _agile = value; }
        }
        public bool HasAgile {
            get { return has_field.has_field(19); }
        }
        /// <summary>
        /// Bit 20, wire tag 22; a nested PetInitInfo read with read_obj.
        /// </summary>
        private PetInitInfo _initInfo;
        public PetInitInfo initInfo {
            get { return _initInfo; } 
            set { has_field.set_field(20, true); _initInfo = value; }
        }
        public bool HasInitInfo {
            get { return has_field.has_field(20); }
        }
        /// <summary>
        /// Bit 21, tag 23; physicalResistCrit below is bit 22, tag 24.
        /// </summary>
        private long _physicalCrit;
        public long physicalCrit {
            get { return _physicalCrit; } 
            set { has_field.set_field(21, true); _physicalCrit = value; }
        }
        public bool HasPhysicalCrit {
            get { return has_field.has_field(21); }
        }
        private long _physicalResistCrit;
        public long physicalResistCrit {
            get { return _physicalResistCrit; } 
            set { has_field.set_field(22, true); _physicalResistCrit = value; }
        }
        public bool HasPhysicalResistCrit {
            get { return has_field.has_field(22); }
        }
        /// <summary>
        /// Bit 23, wire tag 27; tags 25 and 26 belong to no field here and are skipped on decode.
        /// </summary>
        private long _physicalCritDamage;
        public long physicalCritDamage {
            get { return _physicalCritDamage; } 
            set { has_field.set_field(23, true); _physicalCritDamage = value; }
        }
        public bool HasPhysicalCritDamage {
            get { return has_field.has_field(23); }
        }
        /// <summary>
        /// Bit 24, tag 29; the next three properties step the tag by 2 each time, so bits 25, 26
        /// and 27 map to tags 31, 33 and 35.
        /// </summary>
        private long _physicalHit;
        public long physicalHit {
            get { return _physicalHit; } 
            set { has_field.set_field(24, true); _physicalHit = value; }
        }
        public bool HasPhysicalHit {
            get { return has_field.has_field(24); }
        }
        private long _physicalDodge;
        public long physicalDodge {
            get { return _physicalDodge; } 
            set { has_field.set_field(25, true); _physicalDodge = value; }
        }
        public bool HasPhysicalDodge {
            get { return has_field.has_field(25); }
        }
        private long _physicalPenetrate;
        public long physicalPenetrate {
            get { return _physicalPenetrate; } 
            set { has_field.set_field(26, true); _physicalPenetrate = value; }
        }
        public bool HasPhysicalPenetrate {
            get { return has_field.has_field(26); }
        }
        /// <summary>
        /// Bit 27, wire tag 35. Tags 28, 30, 32 and 34 between these stats have no field.
        /// </summary>
        private long _physicalBeatBack;
        public long physicalBeatBack {
            get { return _physicalBeatBack; } 
            set { has_field.set_field(27, true); _physicalBeatBack = value; }
        }
        public bool HasPhysicalBeatBack {
            get { return has_field.has_field(27); }
        }
        /// <summary>
        /// Bit 28, tag 36. From here to the end the tag is always the bit plus 8; for example bit
        /// 40 (atkArg) is tag 48 and bit 75 (usePetSkin) is tag 83.
        /// </summary>
        private long _maxLevel;
        public long maxLevel {
            get { return _maxLevel; } 
            set { has_field.set_field(28, true); _maxLevel = value; }
        }
        public bool HasMaxLevel {
            get { return has_field.has_field(28); }
        }
        /// <summary>
        /// Boolean at bit 29, tag 37, using read_boolean and write_boolean; as with the integers,
        /// an assigned false is still written.
        /// </summary>
        private bool _isMM;
        public bool isMM {
            get { return _isMM; } 
            set { has_field.set_field(29, true); _isMM = value; }
        }
        public bool HasIsMM {
            get { return has_field.has_field(29); }
        }
        /// <summary>
        /// stoneEarth through stoneWind take bits 30 to 33 and tags 38 to 41.
        /// </summary>
        private long _stoneEarth;
        public long stoneEarth {
            get { return _stoneEarth; } 
            set { has_field.set_field(30, true); _stoneEarth = value; }
        }
        public bool HasStoneEarth {
            get { return has_field.has_field(30); }
        }
        private long _stoneWater;
        public long stoneWater {
            get { return _stoneWater; } 
            set { has_field.set_field(31, true); _stoneWater = value; }
        }
        public bool HasStoneWater {
            get { return has_field.has_field(31); }
        }
        private long _stoneFire;
        public long stoneFire {
            get { return _stoneFire; } 
            set { has_field.set_field(32, true); _stoneFire = value; }
        }
        public bool HasStoneFire {
            get { return has_field.has_field(32); }
        }
        private long _stoneWind;
        public long stoneWind {
            get { return _stoneWind; } 
            set { has_field.set_field(33, true); _stoneWind = value; }
        }
        public bool HasStoneWind {
            get { return has_field.has_field(33); }
        }
        private long _score;
        public long score {
            get { return _score; } 
            set { has_field.set_field(34, true); _score = value; }
        }
        public bool HasScore {
            get { return has_field.has_field(34); }
        }
        private long _heal;
        public long heal {
            get { return _heal; } 
            set { has_field.set_field(35, true); _heal = value; }
        }
        public bool HasHeal {
            get { return has_field.has_field(35); }
        }
        /// <summary>
        /// Boolean at bit 36, tag 44.
        /// </summary>
        private bool _transFlag;
        public bool transFlag {
            get { return _transFlag; } 
            set { has_field.set_field(36, true); _transFlag = value; }
        }
        public bool HasTransFlag {
            get { return has_field.has_field(36); }
        }
        private long _allegiance;
        public long allegiance {
            get { return _allegiance; } 
            set { has_field.set_field(37, true); _allegiance = value; }
        }
        public bool HasAllegiance {
            get { return has_field.has_field(37); }
        }
        private long _bind;
        public long bind {
            get { return _bind; } 
            set { has_field.set_field(38, true); _bind = value; }
        }
        public bool HasBind {
            get { return has_field.has_field(38); }
        }
        /// <summary>
        /// Boolean at bit 39, tag 47.
        /// </summary>
        private bool _isFusionEgg;
        public bool isFusionEgg {
            get { return _isFusionEgg; } 
            set { has_field.set_field(39, true); _isFusionEgg = value; }
        }
        public bool HasIsFusionEgg {
            get { return has_field.has_field(39); }
        }
        /// <summary>
        /// atkArg through dexArg take bits 40 to 43 and tags 48 to 51, unlike the bits and tags 1
        /// to 4 they use in saveDetailInfo.
        /// </summary>
        private long _atkArg;
        public long atkArg {
            get { return _atkArg; } 
            set { has_field.set_field(40, true); _atkArg = value; }
        }
        public bool HasAtkArg {
            get { return has_field.has_field(40); }
        }
        private long _vitArg;
        public long vitArg {
            get { return _vitArg; } 
            set { has_field.set_field(41, true); _vitArg = value; }
        }
        public bool HasVitArg {
            get { return has_field.has_field(41); }
        }
        private long _defArg;
        public long defArg {
            get { return _defArg; } 
            set { has_field.set_field(42, true); _defArg = value; }
        }
        public bool HasDefArg {
            get { return has_field.has_field(42); }
        }
        private long _dexArg;
        public long dexArg {
            get { return _dexArg; } 
            set { has_field.set_field(43, true); _dexArg = value; }
        }
        public bool HasDexArg {
            get { return has_field.has_field(43); }
        }
        /// <summary>
        /// Bits 44 and 45 go out as tags 52 and 53.
        /// </summary>
        private long _fusionEatCount;
        public long fusionEatCount {
            get { return _fusionEatCount; } 
            set { has_field.set_field(44, true); _fusionEatCount = value; }
        }
        public bool HasFusionEatCount {
            get { return has_field.has_field(44); }
        }
        private long _fusionNextEatTime;
        public long fusionNextEatTime {
            get { return _fusionNextEatTime; } 
            set { has_field.set_field(45, true); _fusionNextEatTime = value; }
        }
        public bool HasFusionNextEatTime {
            get { return has_field.has_field(45); }
        }
        /// <summary>
        /// List of PetInitReHeatInfo records at bit 46, tag 54, read with read_obj_list.
        /// </summary>
        private List<PetInitReHeatInfo> _reHeatingSave;
        public List<PetInitReHeatInfo> reHeatingSave {
            get { return _reHeatingSave; } 
            set { has_field.set_field(46, true); _reHeatingSave = value; }
        }
        public bool HasReHeatingSave {
            get { return has_field.has_field(46); }
        }
        private long _petLock;
        public long petLock {
            get { return _petLock; } 
            set { has_field.set_field(47, true); _petLock = value; }
        }
        public bool HasPetLock {
            get { return has_field.has_field(47); }
        }
        /// <summary>
        /// List of plain integers at bit 48, tag 56, read with read_integer_list and written
        /// through the write_integer overload that takes the list.
        /// </summary>
        private List<long> _petAruaIds;
        public List<long> petAruaIds {
            get { return _petAruaIds; } 
            set { has_field.set_field(48, true); _petAruaIds = value; }
        }
        public bool HasPetAruaIds {
            get { return has_field.has_field(48); }
        }
        private long _petUseAruaId;
        public long petUseAruaId {
            get { return _petUseAruaId; } 
            set { has_field.set_field(49, true); _petUseAruaId = value; }
        }
        public bool HasPetUseAruaId {
            get { return has_field.has_field(49); }
        }
        /// <summary>
        /// Bit 50, tag 58.
        /// </summary>
        private long _lTime;
        public long lTime {
            get { return _lTime; } 
            set { has_field.set_field(50, true); _lTime = value; }
        }
        public bool HasLTime {
            get { return has_field.has_field(50); }
        }
        /// <summary>
        /// petStar is bit 51, tag 59 here, but bit and tag 16 inside saveDetailInfo.
        /// </summary>
        private long _petStar;
        public long petStar {
            get { return _petStar; } 
            set { has_field.set_field(51, true); _petStar = value; }
        }
        public bool HasPetStar {
            get { return has_field.has_field(51); }
        }
        private long _reheatTimes;
        public long reheatTimes {
            get { return _reheatTimes; } 
            set { has_field.set_field(52, true); _reheatTimes = value; }
        }
        public bool HasReheatTimes {
            get { return has_field.has_field(52); }
        }
        /// <summary>
        /// Single tradeDetailInfo at bit 53, tag 61.
        /// </summary>
        private tradeDetailInfo _tradeInfo;
        public tradeDetailInfo tradeInfo {
            get { return _tradeInfo; } 
            set { has_field.set_field(53, true); _tradeInfo = value; }
        }
        public bool HasTradeInfo {
            get { return has_field.has_field(53); }
        }
        /// <summary>
        /// List of saveDetailInfo snapshots at bit 54, tag 62; each element encodes its own 18
        /// fields according to its own presence bits.
        /// </summary>
        private List<saveDetailInfo> _saveInfo;
        public List<saveDetailInfo> saveInfo {
            get { return _saveInfo; } 
            set { has_field.set_field(54, true); _saveInfo = value; }
        }
        public bool HasSaveInfo {
            get { return has_field.has_field(54); }
        }
        /// <summary>
        /// ItemInfo list at bit 55, tag 63; petEquip at bit 63, tag 71 has the same element type.
        /// </summary>
        private List<ItemInfo> _zfSave;
        public List<ItemInfo> zfSave {
            get { return _zfSave; } 
            set { has_field.set_field(55, true); _zfSave = value; }
        }
        public bool HasZfSave {
            get { return has_field.has_field(55); }
        }
        private long _petStarExp;
        public long petStarExp {
            get { return _petStarExp; } 
            set { has_field.set_field(56, true); _petStarExp = value; }
        }
        public bool HasPetStarExp {
            get { return has_field.has_field(56); }
        }
        private long _petTime;
        public long petTime {
            get { return _petTime; } 
            set { has_field.set_field(57, true); _petTime = value; }
        }
        public bool HasPetTime {
            get { return has_field.has_field(57); }
        }
        private long _lightEffectId;
        public long lightEffectId {
            get { return _lightEffectId; } 
            set { has_field.set_field(58, true); _lightEffectId = value; }
        }
        public bool HasLightEffectId {
            get { return has_field.has_field(58); }
        }
        /// <summary>
        /// List of SkillLimitInfoEx records at bit 59, tag 67.
        /// </summary>
        private List<SkillLimitInfoEx> _skillLimitInfo;
        public List<SkillLimitInfoEx> skillLimitInfo {
            get { return _skillLimitInfo; } 
            set { has_field.set_field(59, true); _skillLimitInfo = value; }
        }
        public bool HasSkillLimitInfo {
            get { return has_field.has_field(59); }
        }
        /// <summary>
        /// Dictionary at bit 60, tag 68. decode passes read_map a delegate that returns each
        /// petUpListInfo's type, so keys come from the values; for example an entry whose type is 3
        /// is filed under key 3 after decoding.
        /// </summary>
        private Dictionary<long, petUpListInfo> _petUpList;
        public Dictionary<long, petUpListInfo> petUpList {
            get { return _petUpList; } 
            set { has_field.set_field(60, true); _petUpList = value; }
        }
        public bool HasPetUpList {
            get { return has_field.has_field(60); }
        }
        /// <summary>
        /// battleHp and battleHpMax take bits 61 and 62, tags 69 and 70.
        /// </summary>
        private long _battleHp;
        public long battleHp {
            get { return _battleHp; } 
            set { has_field.set_field(61, true); _battleHp = value; }
        }
        public bool HasBattleHp {
            get { return has_field.has_field(61); }
        }
        private long _battleHpMax;
        public long battleHpMax {
            get { return _battleHpMax; } 
            set { has_field.set_field(62, true); _battleHpMax = value; }
        }
        public bool HasBattleHpMax {
            get { return has_field.has_field(62); }
        }
        private List<ItemInfo> _petEquip;
        public List<ItemInfo> petEquip {
            get { return _petEquip; } 
            set { has_field.set_field(63, true); _petEquip = value; }
        }
        public bool HasPetEquip {
            get { return has_field.has_field(63); }
        }
        /// <summary>
        /// Boolean at bit 64, tag 72.
        /// </summary>
        private bool _petBanPubDepot;
        public bool petBanPubDepot {
            get { return _petBanPubDepot; } 
            set { has_field.set_field(64, true); _petBanPubDepot = value; }
        }
        public bool HasPetBanPubDepot {
            get { return has_field.has_field(64); }
        }
        private long _rankNum;
        public long rankNum {
            get { return _rankNum; } 
            set { has_field.set_field(65, true); _rankNum = value; }
        }
        public bool HasRankNum {
            get { return has_field.has_field(65); }
        }
        /// <summary>
        /// This uniqueIndex is PetInfo's own field at bit 66, tag 74; the one used as a key for
        /// petNewZfSave belongs to ItemInfo.
        /// </summary>
        private long _uniqueIndex;
        public long uniqueIndex {
            get { return _uniqueIndex; } 
            set { has_field.set_field(66, true); _uniqueIndex = value; }
        }
        public bool HasUniqueIndex {
            get { return has_field.has_field(66); }
        }
        /// <summary>
        /// Dictionary at bit 67, tag 75; decode takes each key from the value's
        /// ItemInfo.uniqueIndex through the delegate passed to read_map.
        /// </summary>
        private Dictionary<long, ItemInfo> _petNewZfSave;
        public Dictionary<long, ItemInfo> petNewZfSave {
            get { return _petNewZfSave; } 
            set { has_field.set_field(67, true); _petNewZfSave = value; }
        }
        public bool HasPetNewZfSave {
            get { return has_field.has_field(67); }
        }
        private long _petDepotPos;
        public long petDepotPos {
            get { return _petDepotPos; } 
            set { has_field.set_field(68, true); _petDepotPos = value; }
        }
        public bool HasPetDepotPos {
            get { return has_field.has_field(68); }
        }
        private long _extraSkillNum;
        public long extraSkillNum {
            get { return _extraSkillNum; } 
            set { has_field.set_field(69, true); _extraSkillNum = value; }
        }
        public bool HasExtraSkillNum {
            get { return has_field.has_field(69); }
        }
        /// <summary>
        /// Integer lists at bits 70, 73 and 74 (tags 78, 81 and 82) use read_integer_list and the
        /// list overload of write_integer.
        /// </summary>
        private List<long> _levelUpLimit;
        public List<long> levelUpLimit {
            get { return _levelUpLimit; } 
            set { has_field.set_field(70, true); _levelUpLimit = value; }
        }
        public bool HasLevelUpLimit {
            get { return has_field.has_field(70); }
        }
        private long _fusionPetId;
        public long fusionPetId {
            get { return _fusionPetId; } 
            set { has_field.set_field(71, true); _fusionPetId = value; }
        }
        public bool HasFusionPetId {
            get { return has_field.has_field(71); }
        }
        /// <summary>
        /// Single PetFusionGrow at bit 72, tag 80.
        /// </summary>
        private PetFusionGrow _fusionGrows;
        public PetFusionGrow fusionGrows {
            get { return _fusionGrows; } 
            set { has_field.set_field(72, true); _fusionGrows = value; }
        }
        public bool HasFusionGrows {
            get { return has_field.has_field(72); }
        }
        private List<long> _fusionEatList;
        public List<long> fusionEatList {
            get { return _fusionEatList; } 
            set { has_field.set_field(73, true); _fusionEatList = value; }
        }
        public bool HasFusionEatList {
            get { return has_field.has_field(73); }
        }
        private List<long> _petSkinArr;
        public List<long> petSkinArr {
            get { return _petSkinArr; } 
            set { has_field.set_field(74, true); _petSkinArr = value; }
        }
        public bool HasPetSkinArr {
            get { return has_field.has_field(74); }
        }
        /// <summary>
        /// Last property: bit 75, tag 83, the highest tag decode recognises.
        /// </summary>
        private long _usePetSkin;
        public long usePetSkin {
            get { return _usePetSkin; } 
            set { has_field.set_field(75, true); _usePetSkin = value; }
        }
        public bool HasUsePetSkin {
            get { return has_field.has_field(75); }
        }
        /// <summary>
        /// Empty pet record for building an outgoing message; the base receives max_field_count,
        /// which is 83.
        /// </summary>
        public PetInfo() : base(max_field_count) {}
        /// <summary>
        /// Parses a pet record from bytes; tags absent from the buffer leave their properties at
        /// default values.
        /// </summary>
        public PetInfo(byte[] buffer) : base(max_field_count, buffer) { decode (); }

        /// <summary>
        /// Switches on wire tags, not presence bits, and assigns through the setters, which set the
        /// bits shown at each property; for example case 27 sets physicalCritDamage and so marks
        /// bit 23.
        /// </summary>
        protected override void decode() {
            int tag = -1;
            // Stops when read_tag returns -1.
            while (-1 != (tag = deserialize.read_tag ())) {
                switch (tag) {
                case 0:
                    petIndex = deserialize.read_integer ();
                    break;
                case 1:
                    petId = deserialize.read_integer ();
                    break;
                case 2:
                    level = deserialize.read_integer ();
                    break;
                case 3:
                    exp = deserialize.read_integer ();
                    break;
                case 4:
                    // The only read_string call in PetInfo's decode.
                    name = deserialize.read_string ();
                    break;
                case 5:
                    imageId = deserialize.read_integer ();
                    break;
                case 6:
                    skills = deserialize.read_obj_list<SkillInfo> ();
                    break;
                case 7:
                    hp = deserialize.read_integer ();
                    break;
                case 8:
                    mp = deserialize.read_integer ();
                    break;
                case 9:
                    hpMax = deserialize.read_integer ();
                    break;
                case 10:
                    mpMax = deserialize.read_integer ();
                    break;
                case 11:
                    trans = deserialize.read_integer ();
                    break;
                case 12:
                    earth = deserialize.read_integer ();
                    break;
                case 13:
                    water = deserialize.read_integer ();
                    break;
                case 14:
                    fire = deserialize.read_integer ();
                    break;
                case 15:
                    wind = deserialize.read_integer ();
                    break;
                case 16:
                    status = deserialize.read_integer ();
                    break;
                case 17:
                    physicalAttack = deserialize.read_integer ();
                    break;
                // There is no case for tag 18 or 20; such tags fall to the default branch and are
                // skipped.
                case 19:
                    physicalDefense = deserialize.read_integer ();
                    break;
                case 21:
                    agile = deserialize.read_integer ();
                    break;
                case 22:
                    initInfo = deserialize.read_obj<PetInitInfo> ();
                    break;
                case 23:
                    physicalCrit = deserialize.read_integer ();
                    break;
                case 24:
                    physicalResistCrit = deserialize.read_integer ();
                    break;
                // Tags 25 and 26 have no case and are skipped, as are 28, 30, 32 and 34.
                case 27:
                    physicalCritDamage = deserialize.read_integer ();
                    break;
                case 29:
                    physicalHit = deserialize.read_integer ();
                    break;
                case 31:
                    physicalDodge = deserialize.read_integer ();
                    break;
                case 33:
                    physicalPenetrate = deserialize.read_integer ();
                    break;
                case 35:
                    physicalBeatBack = deserialize.read_integer ();
                    break;
                case 36:
                    maxLevel = deserialize.read_integer ();
                    break;
                case 37:
                    // read_boolean serves the four flag tags 37, 44, 47 and 72.
                    isMM = deserialize.read_boolean ();
                    break;
                case 38:
                    stoneEarth = deserialize.read_integer ();
                    break;
                case 39:
                    stoneWater = deserialize.read_integer ();
                    break;
                case 40:
                    stoneFire = deserialize.read_integer ();
                    break;
                case 41:
                    stoneWind = deserialize.read_integer ();
                    break;
                case 42:
                    score = deserialize.read_integer ();
                    break;
                case 43:
                    heal = deserialize.read_integer ();
                    break;
                case 44:
                    transFlag = deserialize.read_boolean ();
                    break;
                case 45:
                    allegiance = deserialize.read_integer ();
                    break;
                case 46:
                    bind = deserialize.read_integer ();
                    break;
                case 47:
                    isFusionEgg = deserialize.read_boolean ();
                    break;
                case 48:
                    atkArg = deserialize.read_integer ();
                    break;
                case 49:
                    vitArg = deserialize.read_integer ();
                    break;
                case 50:
                    defArg = deserialize.read_integer ();
                    break;
                case 51:
                    dexArg = deserialize.read_integer ();
                    break;
                case 52:
                    fusionEatCount = deserialize.read_integer ();
                    break;
                case 53:
                    fusionNextEatTime = deserialize.read_integer ();
                    break;
                case 54:
                    // Object lists at tags 54, 62, 63, 67 and 71 all use read_obj_list with their
                    // element type.
                    reHeatingSave = deserialize.read_obj_list<PetInitReHeatInfo> ();
                    break;
                case 55:
                    petLock = deserialize.read_integer ();
                    break;
                case 56:
                    // Integer list; the same reader serves tags 78, 81 and 82.
                    petAruaIds = deserialize.read_integer_list ();
                    break;
                case 57:
                    petUseAruaId = deserialize.read_integer ();
                    break;
                case 58:
                    lTime = deserialize.read_integer ();
                    break;
                case 59:
                    petStar = deserialize.read_integer ();
                    break;
                case 60:
                    reheatTimes = deserialize.read_integer ();
                    break;
                case 61:
                    // Nested tradeDetailInfo built by read_obj, which runs that type's own decode.
                    tradeInfo = deserialize.read_obj<tradeDetailInfo> ();
                    break;
                case 62:
                    saveInfo = deserialize.read_obj_list<saveDetailInfo> ();
                    break;
                case 63:
                    zfSave = deserialize.read_obj_list<ItemInfo> ();
                    break;
                case 64:
                    petStarExp = deserialize.read_integer ();
                    break;
                case 65:
                    petTime = deserialize.read_integer ();
                    break;
                case 66:
                    lightEffectId = deserialize.read_integer ();
                    break;
                case 67:
                    skillLimitInfo = deserialize.read_obj_list<SkillLimitInfoEx> ();
                    break;
                case 68:
                    // read_map gets a delegate that returns the key for each decoded
                    // petUpListInfo, here its type field.
                    petUpList = deserialize.read_map (delegate(petUpListInfo v) { return v.type; });
                    break;
                case 69:
                    battleHp = deserialize.read_integer ();
                    break;
                case 70:
                    battleHpMax = deserialize.read_integer ();
                    break;
                case 71:
                    petEquip = deserialize.read_obj_list<ItemInfo> ();
                    break;
                case 72:
                    petBanPubDepot = deserialize.read_boolean ();
                    break;
                case 73:
                    rankNum = deserialize.read_integer ();
                    break;
                case 74:
                    uniqueIndex = deserialize.read_integer ();
                    break;
                case 75:
                    // The same pattern, with each key taken from the ItemInfo's uniqueIndex.
                    petNewZfSave = deserialize.read_map (delegate(ItemInfo v) { return v.uniqueIndex; });
                    break;
                case 76:
                    petDepotPos = deserialize.read_integer ();
                    break;
                case 77:
                    extraSkillNum = deserialize.read_integer ();
                    break;
                case 78:
                    levelUpLimit = deserialize.read_integer_list ();
                    break;
                case 79:
                    fusionPetId = deserialize.read_integer ();
                    break;
                case 80:
                    fusionGrows = deserialize.read_obj<PetFusionGrow> ();
                    break;
                case 81:
                    fusionEatList = deserialize.read_integer_list ();
                    break;
                case 82:
                    petSkinArr = deserialize.read_integer_list ();
                    break;
                case 83:
                    usePetSkin = deserialize.read_integer ();
                    break;
                // Reached for tags 18, 20, 25, 26, 28, 30, 32 and 34 and for anything above 83;
                // read_unknow_data consumes the field so the following tags still decode.
                default:
                    deserialize.read_unknow_data ();
                    break;
                }
            }
        }
        
        /// <summary>
        /// Walks presence bits 0 to 75 in order and writes each set field under its wire tag. From
        /// bit 18 on, the number in the has_field test and the tag in the write call differ, and
        /// changing one without the other sends the value under the wrong tag.
        /// </summary>
        public override int encode (SprotoStream stream) {
            serialize.open (stream);
            if (has_field.has_field (0)) {
                serialize.write_integer (petIndex, 0);
            }
            if (has_field.has_field (1)) {
                serialize.write_integer (petId, 1);
            }
            if (has_field.has_field (2)) {
                serialize.write_integer (level, 2);
            }
            if (has_field.has_field (3)) {
                serialize.write_integer (exp, 3);
            }
            if (has_field.has_field (4)) {
                serialize.write_string (name, 4);
            }
            if (has_field.has_field (5)) {
                serialize.write_integer (imageId, 5);
            }
            if (has_field.has_field (6)) {
                // The SkillInfo list is handed to write_obj as a whole under tag 6.
                serialize.write_obj (skills, 6);
            }
            if (has_field.has_field (7)) {
                serialize.write_integer (hp, 7);
            }
            if (has_field.has_field (8)) {
                serialize.write_integer (mp, 8);
            }
            if (has_field.has_field (9)) {
                serialize.write_integer (hpMax, 9);
            }
            if (has_field.has_field (10)) {
                serialize.write_integer (mpMax, 10);
            }
            if (has_field.has_field (11)) {
                serialize.write_integer (trans, 11);
            }
            if (has_field.has_field (12)) {
                serialize.write_integer (earth, 12);
            }
            if (has_field.has_field (13)) {
                serialize.write_integer (water, 13);
            }
            if (has_field.has_field (14)) {
                serialize.write_integer (fire, 14);
            }
            if (has_field.has_field (15)) {
                serialize.write_integer (wind, 15);
            }
            if (has_field.has_field (16)) {
                serialize.write_integer (status, 16);
            }
            if (has_field.has_field (17)) {
                serialize.write_integer (physicalAttack, 17);
            }
            // Bit 18 is written as tag 19, matching decode's case 19.
            if (has_field.has_field (18)) {
                serialize.write_integer (physicalDefense, 19);
            }
            // Bit 19 goes out as tag 21, and bit 20 below as tag 22, so tag 20 is never emitted.
            if (has_field.has_field (19)) {
                serialize.write_integer (agile, 21);
            }
            if (has_field.has_field (20)) {
                serialize.write_obj (initInfo, 22);
            }
            if (has_field.has_field (21)) {
                serialize.write_integer (physicalCrit, 23);
            }
            if (has_field.has_field (22)) {
                serialize.write_integer (physicalResistCrit, 24);
            }
            // Bit 23 goes out as tag 27, jumping over tags 25 and 26.
            if (has_field.has_field (23)) {
                serialize.write_integer (physicalCritDamage, 27);
            }
            if (has_field.has_field (24)) {
                serialize.write_integer (physicalHit, 29);
            }
            if (has_field.has_field (25)) {
                serialize.write_integer (physicalDodge, 31);
            }
            if (has_field.has_field (26)) {
                serialize.write_integer (physicalPenetrate, 33);
            }
            if (has_field.has_field (27)) {
                serialize.write_integer (physicalBeatBack, 35);
            }
            // From bit 28 (tag 36) onward, every write uses the bit plus 8 as its tag.
            if (has_field.has_field (28)) {
                serialize.write_integer (maxLevel, 36);
            }
            if (has_field.has_field (29)) {
                // write_boolean is used for bits 29, 36, 39 and 64, the four bool properties.
                serialize.write_boolean (isMM, 37);
            }
            if (has_field.has_field (30)) {
                serialize.write_integer (stoneEarth, 38);
            }
            if (has_field.has_field (31)) {
                serialize.write_integer (stoneWater, 39);
            }
            if (has_field.has_field (32)) {
                serialize.write_integer (stoneFire, 40);
            }
            if (has_field.has_field (33)) {
                serialize.write_integer (stoneWind, 41);
            }
            if (has_field.has_field (34)) {
                serialize.write_integer (score, 42);
            }
            if (has_field.has_field (35)) {
                serialize.write_integer (heal, 43);
            }
            if (has_field.has_field (36)) {
                serialize.write_boolean (transFlag, 44);
            }
            if (has_field.has_field (37)) {
                serialize.write_integer (allegiance, 45);
            }
            if (has_field.has_field (38)) {
                serialize.write_integer (bind, 46);
            }
            if (has_field.has_field (39)) {
                serialize.write_boolean (isFusionEgg, 47);
            }
            if (has_field.has_field (40)) {
                serialize.write_integer (atkArg, 48);
            }
            if (has_field.has_field (41)) {
                serialize.write_integer (vitArg, 49);
            }
            if (has_field.has_field (42)) {
                serialize.write_integer (defArg, 50);
            }
            if (has_field.has_field (43)) {
                serialize.write_integer (dexArg, 51);
            }
            if (has_field.has_field (44)) {
                serialize.write_integer (fusionEatCount, 52);
            }
            if (has_field.has_field (45)) {
                serialize.write_integer (fusionNextEatTime, 53);
            }
            if (has_field.has_field (46)) {
                // The PetInitReHeatInfo list goes through write_obj under tag 54.
                serialize.write_obj (reHeatingSave, 54);
            }
            if (has_field.has_field (47)) {
                serialize.write_integer (petLock, 55);
            }
            if (has_field.has_field (48)) {
                // write_integer receives the List<long> here, so the list overload handles it
                // under tag 56.
                serialize.write_integer (petAruaIds, 56);
            }
            if (has_field.has_field (49)) {
                serialize.write_integer (petUseAruaId, 57);
            }
            if (has_field.has_field (50)) {
                serialize.write_integer (lTime, 58);
            }
            if (has_field.has_field (51)) {
                serialize.write_integer (petStar, 59);
            }
            if (has_field.has_field (52)) {
                serialize.write_integer (reheatTimes, 60);
            }
            if (has_field.has_field (53)) {
                // Single nested record written under tag 61; its own encode decides which of its
                // three fields appear.
                serialize.write_obj (tradeInfo, 61);
            }
            if (has_field.has_field (54)) {
                // Each saveDetailInfo element is written with its own presence bits under tag 62.
                serialize.write_obj (saveInfo, 62);
            }
            if (has_field.has_field (55)) {
                serialize.write_obj (zfSave, 63);
            }
            if (has_field.has_field (56)) {
                serialize.write_integer (petStarExp, 64);
            }
            if (has_field.has_field (57)) {
                serialize.write_integer (petTime, 65);
            }
            if (has_field.has_field (58)) {
                serialize.write_integer (lightEffectId, 66);
            }
            if (has_field.has_field (59)) {
                serialize.write_obj (skillLimitInfo, 67);
            }
            if (has_field.has_field (60)) {
                // The dictionary is passed to write_obj under tag 68; decode rebuilds its keys
                // from each value's type.
                serialize.write_obj (petUpList, 68);
            }
            if (has_field.has_field (61)) {
                serialize.write_integer (battleHp, 69);
            }
            if (has_field.has_field (62)) {
                serialize.write_integer (battleHpMax, 70);
            }
            if (has_field.has_field (63)) {
                serialize.write_obj (petEquip, 71);
            }
            if (has_field.has_field (64)) {
                serialize.write_boolean (petBanPubDepot, 72);
            }
            if (has_field.has_field (65)) {
                serialize.write_integer (rankNum, 73);
            }
            if (has_field.has_field (66)) {
                serialize.write_integer (uniqueIndex, 74);
            }
            if (has_field.has_field (67)) {
                // Tag 75 dictionary; decode rebuilds its keys from each ItemInfo's uniqueIndex.
                serialize.write_obj (petNewZfSave, 75);
            }
            if (has_field.has_field (68)) {
                serialize.write_integer (petDepotPos, 76);
            }
            if (has_field.has_field (69)) {
                serialize.write_integer (extraSkillNum, 77);
            }
            if (has_field.has_field (70)) {
                serialize.write_integer (levelUpLimit, 78);
            }
            if (has_field.has_field (71)) {
                serialize.write_integer (fusionPetId, 79);
            }
            if (has_field.has_field (72)) {
                // Single PetFusionGrow written under tag 80.
                serialize.write_obj (fusionGrows, 80);
            }
            if (has_field.has_field (73)) {
                // Integer lists at bits 73 and 74 go out as tags 81 and 82.
                serialize.write_integer (fusionEatList, 81);
            }
            if (has_field.has_field (74)) {
                serialize.write_integer (petSkinArr, 82);
            }
            if (has_field.has_field (75)) {
                // Final field: bit 75 written as tag 83.
                serialize.write_integer (usePetSkin, 83);
            }
            // close finishes the message, and its int result goes back to the caller.
            return serialize.close ();
        }
        /// <summary>
        /// 83 equals the highest wire tag; the presence bits used by the setters run from 0 to 75.
        /// </summary>
        private static int max_field_count = 83;
    }
}
