/*
 * Sproto message of thirteen integer fields, tags 0 (petId) through 12 (trans). A setter flags its
 * tag in has_field before storing, Has properties report that flag, and encode emits only flagged
 * fields in ascending tag order. decode, called from the byte[] constructor, loops over read_tag
 * until it returns -1, sends each known tag to its setter and skips unknown ones with
 * read_unknow_data. An unassigned field reads as 0 but is absent on the wire, while an explicit 0
 * is sent.
 */
using Sproto;

namespace SprotoType {
    public class smallPetInfo : global::Sproto.SprotoTypeBase {
        /// <summary>
        /// Thirteen, matching the tags 0–12 used below; it is handed to the base constructor.
        /// </summary>
        private static int max_field_count = 13;

        private long _petId;
        public long petId {
            get {
                return _petId;
            }
            set {
                // Because the flag is set inside the setter, a decoded field is flagged the same
                // way as one set by hand.
                this.has_field.set_field(0, true);
                this._petId = value;
            }
        }
        /// <summary>
        /// Check this rather than petId != 0 to tell whether the field was supplied.
        /// </summary>
        public bool HasPetId {
            get {
                return this.has_field.has_field(0);
            }
        }

        private long _hpMax;
        public long hpMax {
            get {
                return _hpMax;
            }
            set {
                this.has_field.set_field(1, true);
                this._hpMax = value;
            }
        }
        public bool HasHpMax {
            get {
                return this.has_field.has_field(1);
            }
        }

        private long _physicalAttack;
        public long physicalAttack {
            get {
                return _physicalAttack;
            }
            set {
                this.has_field.set_field(2, true);
                this._physicalAttack = value;
            }
        }
        public bool HasPhysicalAttack {
            get {
                return this.has_field.has_field(2);
            }
        }

        private long _physicalDefense;
        public long physicalDefense {
            get {
                return _physicalDefense;
            }
            set {
                this.has_field.set_field(3, true);
                this._physicalDefense = value;
            }
        }
        public bool HasPhysicalDefense {
            get {
                return this.has_field.has_field(3);
            }
        }

        private long _agile;
        public long agile {
            get {
                return _agile;
            }
            set {
                this.has_field.set_field(4, true);
                this._agile = value;
            }
        }
        public bool HasAgile {
            get {
                return this.has_field.has_field(4);
            }
        }

        private long _earth;
        public long earth {
            get {
                return _earth;
            }
            set {
                this.has_field.set_field(5, true);
                this._earth = value;
            }
        }
        public bool HasEarth {
            get {
                return this.has_field.has_field(5);
            }
        }

        private long _water;
        public long water {
            get {
                return _water;
            }
            set {
                this.has_field.set_field(6, true);
                this._water = value;
            }
        }
        public bool HasWater {
            get {
                return this.has_field.has_field(6);
            }
        }

        private long _fire;
        public long fire {
            get {
                return _fire;
            }
            set {
                this.has_field.set_field(7, true);
                this._fire = value;
            }
        }
        public bool HasFire {
            get {
                return this.has_field.has_field(7);
            }
        }

        private long _wind;
        public long wind {
            get {
                return _wind;
            }
            set {
                this.has_field.set_field(8, true);
                this._wind = value;
            }
        }
        public bool HasWind {
            get {
                return this.has_field.has_field(8);
            }
        }

        private long _score;
        public long score {
            get {
                return _score;
            }
            set {
                this.has_field.set_field(9, true);
                this._score = value;
            }
        }
        public bool HasScore {
            get {
                return this.has_field.has_field(9);
            }
        }

        private long _reheatTimes;
        public long reheatTimes {
            get {
                return _reheatTimes;
            }
            set {
                this.has_field.set_field(10, true);
                this._reheatTimes = value;
            }
        }
        public bool HasReheatTimes {
            get {
                return this.has_field.has_field(10);
            }
        }

        private long _level;
        public long level {
            get {
                return _level;
            }
            set {
                this.has_field.set_field(11, true);
                this._level = value;
            }
        }
        public bool HasLevel {
            get {
                return this.has_field.has_field(11);
            }
        }

        private long _trans;
        public long trans {
            get {
                return _trans;
            }
            set {
                this.has_field.set_field(12, true);
                this._trans = value;
            }
        }
        public bool HasTrans {
            get {
                return this.has_field.has_field(12);
            }
        }

        /// <summary>
        /// Starts with every field absent.
        /// </summary>
        public smallPetInfo() : base(max_field_count)
{
        }

        /// <summary>
        /// decode runs once the base constructor has the buffer, so the properties hold decoded
        /// values when construction returns.
        /// </summary>
        public smallPetInfo(byte[] buffer) : base(max_field_count, buffer) {
            this.decode();
        }

        protected override void decode() {
            int tag = -1;
            // A return of -1 from read_tag ends the loop, and any other value selects a case.
            while(-1 != (tag = deserialize.read_tag())) {
        switch (tag) {
        // Cases follow tag order 0–12, mirroring the has_field indices used in the setters.
        case 0:
            this.petId = this.deserialize.read_integer();
            break;
        case 1:
            this.hpMax = this.deserialize.read_integer();
            break;
        case 2:
            this.physicalAttack = this.deserialize.read_integer();
            break;
        case 3:
            this.physicalDefense = this.deserialize.read_integer();
            break;
        case 4:
            this.agile = this.deserialize.read_integer();
            break;
        case 5:
            this.earth = this.deserialize.read_integer();
            break;
        case 6:
            this.water = this.deserialize.read_integer();
            break;
        case 7:
            this.fire = this.deserialize.read_integer();
            break;
        case 8:
            this.wind = this.deserialize.read_integer();
            break;
        case 9:
            this.score = this.deserialize.read_integer();
            break;
        case 10:
            this.reheatTimes = this.deserialize.read_integer();
            break;
        case 11:
            this.level = this.deserialize.read_integer();
            break;
        case 12:
            this.trans = this.deserialize.read_integer();
            break;
        // Tags outside 0–12 are consumed and discarded, so decoding continues with the next field.
        default:
            this.deserialize.read_unknow_data();
            break;
        }
    }
        }

        /// <summary>
        /// Writes flagged fields only, each with the tag decode expects; a message with nothing set
        /// encodes no fields.
        /// </summary>
        public override int encode(SprotoStream stream) {
    this.serialize.open(stream);
    if (this.has_field.has_field(0)) {
        this.serialize.write_integer(this.petId, 0);
    }

    if (this.has_field.has_field(1)) {
        this.serialize.write_integer(this.hpMax, 1);
    }

    if (this.has_field.has_field(2)) {
        this.serialize.write_integer(this.physicalAttack, 2);
    }

    if (this.has_field.has_field(3)) {
        this.serialize.write_integer(this.physicalDefense, 3);
    }

    if (this.has_field.has_field(4)) {
        this.serialize.write_integer(this.agile, 4);
    }

    if (this.has_field.has_field(5)) {
        this.serialize.write_integer(this.earth, 5);
    }

    if (this.has_field.has_field(6)) {
        this.serialize.write_integer(this.water, 6);
    }

    if (this.has_field.has_field(7)) {
        this.serialize.write_integer(this.fire, 7);
    }

    if (this.has_field.has_field(8)) {
        this.serialize.write_integer(this.wind, 8);
    }

    if (this.has_field.has_field(9)) {
        this.serialize.write_integer(this.score, 9);
    }

    if (this.has_field.has_field(10)) {
        this.serialize.write_integer(this.reheatTimes, 10);
    }

    if (this.has_field.has_field(11)) {
        this.serialize.write_integer(this.level, 11);
    }

    // Tag 12 is the last. A new field needs a new tag here, a case in decode, a setter flag and a
    // higher max_field_count.
    if (this.has_field.has_field(12)) {
        this.serialize.write_integer(this.trans, 12);
    }

    // Returns whatever serialize.close reports after the writes.
    return this.serialize.close();
        }
    }
}
