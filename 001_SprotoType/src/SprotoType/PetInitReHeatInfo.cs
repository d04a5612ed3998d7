/*
 * Carries fifteen integer values for a pet and encodes or decodes them in sproto form: the same
 * six stats as PetInitInfo plus atkArg, vitArg, defArg, dexArg, vitality, strength, stamina, speed
 * and aruaId. Setters record presence in has_field slots 0 to 14. encode emits only flagged
 * properties, and decode, called from the buffer constructor, loops over tags until read_tag
 * returns -1. Slots 0 to 3 share their number with the wire tag. From physicalDefense on, the tag
 * runs ahead of the slot: slot 4 uses tag 5, slot 5 uses tag 7, and slots 6 to 14 use tags 8 to
 * 16.
 */
namespace SprotoType {
	public class PetInitReHeatInfo : Sproto.SprotoTypeBase {
		/// <summary>
		/// 17 is the highest wire tag (16, for aruaId) plus one; the class itself uses only 15 flag
		/// slots.
		/// </summary>
		private static int max_field_count= 17;
		public PetInitReHeatInfo() : base(max_field_count) {}
		/// <summary>
		/// Decoding happens inside the constructor; any field absent from the buffer stays 0, with
		/// its Has property false.
		/// </summary>
		public PetInitReHeatInfo(byte[] buffer) : base(max_field_count, buffer) {
			decode();
		}

		private long _level;
		public long level {
			get { return _level; }
			set {
				this.has_field.set_field(0, true);
				_level = value;
			}
		}
		public bool HasLevel {
			get { return this.has_field.has_field(0); }
		}
		private long _hp;
		public long hp {
			get { return _hp; }
			set {
				this.has_field.set_field(1, true);
				_hp = value;
			}
		}
		public bool HasHp {
			get { return this.has_field.has_field(1); }
		}
		private long _mp;
		public long mp {
			get { return _mp; }
			set {
				this.has_field.set_field(2, true);
				_mp = value;
			}
		}
		public bool HasMp {
			get { return this.has_field.has_field(2); }
		}
		private long _physicalAttack;
		public long physicalAttack {
			get { return _physicalAttack; }
			set {
				this.has_field.set_field(3, true);
				_physicalAttack = value;
			}
		}
		public bool HasPhysicalAttack {
			get { return this.has_field.has_field(3); }
		}
		private long _physicalDefense;
		public long physicalDefense {
			get { return _physicalDefense; }
			set {
				this.has_field.set_field(4, true);
				_physicalDefense = value;
			}
		}
		public bool HasPhysicalDefense {
			get { return this.has_field.has_field(4); }
		}
		private long _agile;
		public long agile {
			get { return _agile; }
			set {
				this.has_field.set_field(5, true);
				_agile = value;
			}
		}
		public bool HasAgile {
			get { return this.has_field.has_field(5); }
		}
		/// <summary>
		/// From agile onward, each flag slot is its wire tag minus two; for example, atkArg uses
		/// slot 6 and tag 8, and aruaId uses slot 14 and tag 16.
		/// </summary>
		private long _atkArg;
		public long atkArg {
			get { return _atkArg; }
			set {
				this.has_field.set_field(6, true);
				_atkArg = value;
			}
		}
		public bool HasAtkArg {
			get { return this.has_field.has_field(6); }
		}
		private long _vitArg;
		public long vitArg {
			get { return _vitArg; }
			set {
				this.has_field.set_field(7, true);
				_vitArg = value;
			}
		}
		public bool HasVitArg {
			get { return this.has_field.has_field(7); }
		}
		private long _defArg;
		public long defArg {
			get { return _defArg; }
			set {
				this.has_field.set_field(8, true);
				_defArg = value;
			}
		}
		public bool HasDefArg {
			get { return this.has_field.has_field(8); }
		}
		private long _dexArg;
		public long dexArg {
			get { return _dexArg; }
			set {
				this.has_field.set_field(9, true);
				_dexArg = value;
			}
		}
		public bool HasDexArg {
			get { return this.has_field.has_field(9); }
		}
		private long _vitality;
		public long vitality {
			get { return _vitality; }
			set {
				this.has_field.set_field(10, true);
				_vitality = value;
			}
		}
		public bool HasVitality {
			get { return this.has_field.has_field(10); }
		}
		private long _strength;
		public long strength {
			get { return _strength; }
			set {
				this.has_field.set_field(11, true);
				_strength = value;
			}
		}
		public bool HasStrength {
			get { return this.has_field.has_field(11); }
		}
		private long _stamina;
		public long stamina {
			get { return _stamina; }
			set {
				this.has_field.set_field(12, true);
				_stamina = value;
			}
		}
		public bool HasStamina {
			get { return this.has_field.has_field(12); }
		}
		private long _speed;
		public long speed {
			get { return _speed; }
			set {
				this.has_field.set_field(13, true);
				_speed = value;
			}
		}
		public bool HasSpeed {
			get { return this.has_field.has_field(13); }
		}
		private long _aruaId;
		public long aruaId {
			get { return _aruaId; }
			set {
				this.has_field.set_field(14, true);
				_aruaId = value;
			}
		}
		public bool HasAruaId {
			get { return this.has_field.has_field(14); }
		}
		/// <summary>
		/// Each recognized tag calls the public setter, so every decoded property gets its flag
		/// raised and a later encode writes the same set of fields back.
		/// </summary>
		protected override void decode() {
			int tag = -1;
			while (-1 != (tag = deserialize.read_tag())) {
				switch (tag) {
                case 0:
                    //level
                    this.level = deserialize.read_integer();
                    break;
                case 1:
                    //hp
                    this.hp = deserialize.read_integer();
                    break;
                case 2:
                    //mp
                    this.mp = deserialize.read_integer();
                    break;
                case 3:
                    //physicalAttack
                    this.physicalAttack = deserialize.read_integer();
                    break;
                // Tag 5 maps to physicalDefense (slot 4) and tag 7 maps to agile (slot 5); tags 4
                // and 6 have no case and fall to the default branch.
                case 5:
                    //physicalDefense
                    this.physicalDefense = deserialize.read_integer();
                    break;
                case 7:
                    //agile
                    this.agile = deserialize.read_integer();
                    break;
                case 8:
                    //atkArg
                    this.atkArg = deserialize.read_integer();
                    break;
                case 9:
                    //vitArg
                    this.vitArg = deserialize.read_integer();
                    break;
                case 10:
                    //defArg
                    this.defArg = deserialize.read_integer();
                    break;
                case 11:
                    //dexArg
                    this.dexArg = deserialize.read_integer();
                    break;
                case 12:
                    //vitality
                    this.vitality = deserialize.read_integer();
                    break;
                case 13:
                    //strength
                    this.strength = deserialize.read_integer();
                    break;
                case 14:
                    //stamina
                    this.stamina = deserialize.read_integer();
                    break;
                case 15:
                    //speed
                    this.speed = deserialize.read_integer();
                    break;
                case 16:
                    //aruaId
                    this.aruaId = deserialize.read_integer();
                    break;
				// Any other tag, including 4, 6 and anything above 16, goes to read_unknow_data
				// and leaves every property untouched.
				default:
					deserialize.read_unknow_data();
					break;
				}
			}
		}

		/// <summary>
		/// Tests flag slots 0 to 14 in order and writes each flagged property under its wire tag,
		/// so the output's tags rise from 0 to 16 with gaps at 4 and 6. A property that was never
		/// set is skipped entirely rather than written as 0.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream) {
            this.serialize.open(stream);
			if (this.has_field.has_field(0)) {
                //level
                this.serialize.write_integer(this.level, 0);
			}
			if (this.has_field.has_field(1)) {
                //hp
                this.serialize.write_integer(this.hp, 1);
			}
			if (this.has_field.has_field(2)) {
                //mp
                this.serialize.write_integer(this.mp, 2);
			}
			if (this.has_field.has_field(3)) {
                //physicalAttack
                this.serialize.write_integer(this.physicalAttack, 3);
			}
			// Slot 4 is written with tag 5, matching case 5 in decode; changing one without the
			// other breaks the round trip.
			if (this.has_field.has_field(4)) {
                //physicalDefense
                this.serialize.write_integer(this.physicalDefense, 5);
			}
			if (this.has_field.has_field(5)) {
                //agile
                this.serialize.write_integer(this.agile, 7);
			}
			// Slots 6 to 14 are written with tags 8 to 16, each two above its slot, mirroring the
			// decode cases.
			if (this.has_field.has_field(6)) {
                //atkArg
                this.serialize.write_integer(this.atkArg, 8);
			}
			if (this.has_field.has_field(7)) {
                //vitArg
                this.serialize.write_integer(this.vitArg, 9);
			}
			if (this.has_field.has_field(8)) {
                //defArg
                this.serialize.write_integer(this.defArg, 10);
			}
			if (this.has_field.has_field(9)) {
                //dexArg
                this.serialize.write_integer(this.dexArg, 11);
			}
			if (this.has_field.has_field(10)) {
                //vitality
                this.serialize.write_integer(this.vitality, 12);
			}
			if (this.has_field.has_field(11)) {
                //strength
                this.serialize.write_integer(this.strength, 13);
			}
			if (this.has_field.has_field(12)) {
                //stamina
                this.serialize.write_integer(this.stamina, 14);
			}
			if (this.has_field.has_field(13)) {
                //speed
                this.serialize.write_integer(this.speed, 15);
			}
			if (this.has_field.has_field(14)) {
                //aruaId
                this.serialize.write_integer(this.aruaId, 16);
			}
			// close pairs with the open at the start of encode, and its result is returned to the
			// caller unchanged.
			return this.serialize.close();
		}
	} // end of class PetInitReHeatInfo
} // end of namespace SprotoType
