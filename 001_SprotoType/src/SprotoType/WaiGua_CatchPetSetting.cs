/*
 * Request with eight optional settings and an empty response. The request mixes three bools (tags
 * 0, 3 and 4) with five longs (tags 1, 2, 5, 6 and 7), and each property has a matching has_field
 * slot. Decode restores values through the setters so presence survives, and encode emits only
 * flagged tags in ascending order. Tag numbers in setters, decode cases and write calls must agree
 * for each field.
 */
namespace SprotoType {
	public partial class WaiGua_CatchPetSetting {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Eight matches the slots 0 through 7 used by the properties below; adding a field
			/// means raising this count along with a new slot, case and write call.
			/// </summary>
			private static int max_field_count = 8;

			private bool _catchPetSettingFlg;
			public bool catchPetSettingFlg {
				get { return _catchPetSettingFlg; }
				set { base.has_field.set_field (0, true); _catchPetSettingFlg = value; }
			}
			public bool HasCatchPetSettingFlg {
				get { return base.has_field.has_field (0); }
			}

			private long _petId;
			public long petId {
				get { return _petId; }
				set { base.has_field.set_field (1, true); _petId = value; }
			}
			public bool HasPetId {
				get { return base.has_field.has_field (1); }
			}

			private long _hp;
			public long hp {
				get { return _hp; }
				set { base.has_field.set_field (2, true); _hp = value; }
			}
			public bool HasHp {
				get { return base.has_field.has_field (2); }
			}

			private bool _autoSaveDepot;
			public bool autoSaveDepot {
				get { return _autoSaveDepot; }
				// As with every setter here, assigning false still marks the field present and
				// sends it.
				set { base.has_field.set_field (3, true); _autoSaveDepot = value; }
			}
			public bool HasAutoSaveDepot {
				get { return base.has_field.has_field (3); }
			}

			private bool _autoDelete;
			public bool autoDelete {
				get { return _autoDelete; }
				set { base.has_field.set_field (4, true); _autoDelete = value; }
			}
			public bool HasAutoDelete {
				get { return base.has_field.has_field (4); }
			}

			private long _gj;
			public long gj {
				get { return _gj; }
				set { base.has_field.set_field (5, true); _gj = value; }
			}
			public bool HasGj {
				get { return base.has_field.has_field (5); }
			}

			private long _fy;
			public long fy {
				get { return _fy; }
				set { base.has_field.set_field (6, true); _fy = value; }
			}
			public bool HasFy {
				get { return base.has_field.has_field (6); }
			}

			private long _mj;
			public long mj {
				get { return _mj; }
				set { base.has_field.set_field (7, true); _mj = value; }
			}
			public bool HasMj {
				get { return base.has_field.has_field (7); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					// Each case calls the reader that matches the field's type, read_boolean for
					// tags 0, 3 and 4 and read_integer for the rest; the reader must match the
					// writer used for that tag in encode.
					switch (tag) {
					case 0:
						this.catchPetSettingFlg = base.deserialize.read_boolean ();
						break;
					case 1:
						this.petId = base.deserialize.read_integer ();
						break;
					case 2:
						this.hp = base.deserialize.read_integer ();
						break;
					case 3:
						this.autoSaveDepot = base.deserialize.read_boolean ();
						break;
					case 4:
						this.autoDelete = base.deserialize.read_boolean ();
						break;
					case 5:
						this.gj = base.deserialize.read_integer ();
						break;
					case 6:
						this.fy = base.deserialize.read_integer ();
						break;
					case 7:
						this.mj = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Example: a request with only petId = 12 and autoDelete = true assigned writes
				// tags 1 and 4 and skips the other six.
				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.catchPetSettingFlg, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.petId, 1);
				}

				if (base.has_field.has_field (2)) {
					// hp, like every long here, is written with write_integer and read back by
					// read_integer.
					base.serialize.write_integer (this.hp, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_boolean (this.autoSaveDepot, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_boolean (this.autoDelete, 4);
				}

				if (base.has_field.has_field (5)) {
					base.serialize.write_integer (this.gj, 5);
				}

				if (base.has_field.has_field (6)) {
					base.serialize.write_integer (this.fy, 6);
				}

				if (base.has_field.has_field (7)) {
					base.serialize.write_integer (this.mj, 7);
				}

				// close ends the message begun by open at the top of encode, and every path
				// through encode reaches it.
				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 0;

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			/// <summary>
			/// The response has no fields, so decode just skips each tag.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				return base.serialize.close ();
			}
		}
	}
}
