/*
 * Holds six integer stats for a pet and converts them to and from the sproto wire format. Each
 * property setter stores its value and raises a presence flag in has_field. encode writes only the
 * flagged properties. decode, which the buffer constructor runs, reads tags until read_tag returns
 * -1 and sends each known tag through the same setters. The local flag slots run 0 to 5, but the
 * wire tags are 0, 1, 2, 3, 5 and 7, so slot and tag differ for physicalDefense and agile.
 */
namespace SprotoType {
	public class PetInitInfo : Sproto.SprotoTypeBase {
		/// <summary>
		/// Set to 8, which is one more than the highest wire tag used (7), not the count of the six
		/// properties held here.
		/// </summary>
		private static int max_field_count= 8;
		public PetInitInfo() : base(max_field_count) {}
		/// <summary>
		/// Decodes at once, so a newly built object already holds whatever the buffer carried; a
		/// property whose tag never appears keeps 0 and reports false from its Has property.
		/// </summary>
		public PetInitInfo(byte[] buffer) : base(max_field_count, buffer) {
			decode();
		}

		private long _level;
		public long level {
			get { return _level; }
			set {
				// The flag is raised even when the value is 0, so an explicitly set zero is still
				// encoded while an untouched field is left out.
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
                // Wire tag 5 lands in physicalDefense, whose flag slot is 4, and encode writes
                // slot 4 back under tag 5; the two places must change together.
                case 5:
                    //physicalDefense
                    this.physicalDefense = deserialize.read_integer();
                    break;
                case 7:
                    //agile
                    this.agile = deserialize.read_integer();
                    break;
				// Unlisted tags, including 4 and 6, go to read_unknow_data and set no property or
				// flag.
				default:
					deserialize.read_unknow_data();
					break;
				}
			}
		}

		/// <summary>
		/// Opens the stream, writes each flagged property under its integer wire tag in rising tag
		/// order, and returns whatever close reports.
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
			if (this.has_field.has_field(4)) {
                //physicalDefense
                this.serialize.write_integer(this.physicalDefense, 5);
			}
			if (this.has_field.has_field(5)) {
                //agile
                this.serialize.write_integer(this.agile, 7);
			}
			return this.serialize.close();
		}
	} // end of class PetInitInfo
} // end of namespace SprotoType
