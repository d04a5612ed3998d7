/*
 * Wraps a single optional integer, petIndex, as a Sproto message that can be built in code and
 * encoded, or rebuilt from bytes and decoded. Setting the property flags field 0 as present, and
 * only flagged fields are written.
 */
namespace SprotoType {
	public partial class Other_PetEffects {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private long _petIndex;
			public long petIndex {
				get { return _petIndex; }
				set { base.has_field.set_field (0, true); _petIndex = value; }
			}
			public bool HasPetIndex {
				get { return base.has_field.has_field (0); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				// The loop stops when read_tag returns -1, and any tag other than 0 is skipped by
				// read_unknow_data.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.petIndex = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.petIndex, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
