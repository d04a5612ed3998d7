/*
 * Request and reply for creating a role. The request carries a string name and ten long attributes
 * on tags 0 to 10, and the reply returns a single long rid. Each setter marks its own tag, so a
 * caller may send any subset; fields left unset are absent on the wire and decode to 0 with their
 * Has property false. encode walks the tags in ascending order and writes only the present ones.
 * The byte-array constructors decode immediately through the same setters.
 */
namespace SprotoType {
	public partial class Role_RoleCreate {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Eleven tags, 0 through 10, so the presence bitmap must hold eleven bits.
			/// </summary>
			private static int max_field_count = 11;

			private string _name;
			public string name {
				get { return _name; }
				set { base.has_field.set_field (0, true); _name = value; }
			}
			public bool HasName {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// Tag 1. Like every field here it is sent only after assignment, and an assigned 0 is
			/// sent as 0.
			/// </summary>
			private long _imageId;
			public long imageId {
				get { return _imageId; }
				set { base.has_field.set_field (1, true); _imageId = value; }
			}
			public bool HasImageId {
				get { return base.has_field.has_field (1); }
			}

			private long _headId;
			public long headId {
				get { return _headId; }
				set { base.has_field.set_field (2, true); _headId = value; }
			}
			public bool HasHeadId {
				get { return base.has_field.has_field (2); }
			}

			/// <summary>
			/// Tags 3 to 6 hold four separate longs; the code places no limit on their values or
			/// their sum.
			/// </summary>
			private long _earth;
			public long earth {
				get { return _earth; }
				set { base.has_field.set_field (3, true); _earth = value; }
			}
			public bool HasEarth {
				get { return base.has_field.has_field (3); }
			}

			private long _water;
			public long water {
				get { return _water; }
				set { base.has_field.set_field (4, true); _water = value; }
			}
			public bool HasWater {
				get { return base.has_field.has_field (4); }
			}

			private long _fire;
			public long fire {
				get { return _fire; }
				set { base.has_field.set_field (5, true); _fire = value; }
			}
			public bool HasFire {
				get { return base.has_field.has_field (5); }
			}

			private long _wind;
			public long wind {
				get { return _wind; }
				set { base.has_field.set_field (6, true); _wind = value; }
			}
			public bool HasWind {
				get { return base.has_field.has_field (6); }
			}

			/// <summary>
			/// Tags 7 to 10 follow the same pattern; the tag numbers must stay in step across the
			/// setter, decode and encode.
			/// </summary>
			private long _vitality;
			public long vitality {
				get { return _vitality; }
				set { base.has_field.set_field (7, true); _vitality = value; }
			}
			public bool HasVitality {
				get { return base.has_field.has_field (7); }
			}

			private long _strength;
			public long strength {
				get { return _strength; }
				set { base.has_field.set_field (8, true); _strength = value; }
			}
			public bool HasStrength {
				get { return base.has_field.has_field (8); }
			}

			private long _stamina;
			public long stamina {
				get { return _stamina; }
				set { base.has_field.set_field (9, true); _stamina = value; }
			}
			public bool HasStamina {
				get { return base.has_field.has_field (9); }
			}

			private long _speed;
			public long speed {
				get { return _speed; }
				set { base.has_field.set_field (10, true); _speed = value; }
			}
			public bool HasSpeed {
				get { return base.has_field.has_field (10); }
			}

			public request () : base(max_field_count) {}

			/// <summary>
			/// The buffer goes to the base before decode, which reads from base.deserialize.
			/// </summary>
			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			/// <summary>
			/// Tags may arrive in any order; each case sets one property and its presence bit.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.name = base.deserialize.read_string ();
						break;
					case 1:
						this.imageId = base.deserialize.read_integer ();
						break;
					case 2:
						this.headId = base.deserialize.read_integer ();
						break;
					case 3:
						this.earth = base.deserialize.read_integer ();
						break;
					case 4:
						this.water = base.deserialize.read_integer ();
						break;
					case 5:
						this.fire = base.deserialize.read_integer ();
						break;
					case 6:
						this.wind = base.deserialize.read_integer ();
						break;
					case 7:
						this.vitality = base.deserialize.read_integer ();
						break;
					case 8:
						this.strength = base.deserialize.read_integer ();
						break;
					case 9:
						this.stamina = base.deserialize.read_integer ();
						break;
					case 10:
						this.speed = base.deserialize.read_integer ();
						break;
					default:
						// Tags above 10 are skipped, so a longer field set from a sender still
						// decodes.
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// If only name and speed were set, this writes tag 0 and then tag 10 and nothing else.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// An unset name is left out, so the receiver sees HasName false rather than an
				// empty string.
				if (base.has_field.has_field (0)) {
					base.serialize.write_string (this.name, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.imageId, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.headId, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.earth, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_integer (this.water, 4);
				}

				if (base.has_field.has_field (5)) {
					base.serialize.write_integer (this.fire, 5);
				}

				if (base.has_field.has_field (6)) {
					base.serialize.write_integer (this.wind, 6);
				}

				if (base.has_field.has_field (7)) {
					base.serialize.write_integer (this.vitality, 7);
				}

				if (base.has_field.has_field (8)) {
					base.serialize.write_integer (this.strength, 8);
				}

				if (base.has_field.has_field (9)) {
					base.serialize.write_integer (this.stamina, 9);
				}

				// The last tag; changing max_field_count below 11 would leave no bit for it.
				if (base.has_field.has_field (10)) {
					base.serialize.write_integer (this.speed, 10);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// One tag, so any other tag in a reply buffer is skipped.
			/// </summary>
			private static int max_field_count = 1;

			private long _rid;
			public long rid {
				get { return _rid; }
				// Setting rid marks tag 0 present, so an explicit 0 is still encoded.
				set { base.has_field.set_field (0, true); _rid = value; }
			}
			public bool HasRid {
				get { return base.has_field.has_field (0); }
			}

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						// Decoding through the setter sets HasRid, telling a received 0 apart from
						// an absent rid.
						this.rid = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.rid, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
