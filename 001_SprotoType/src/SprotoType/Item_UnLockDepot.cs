/*
 * Defines the Item_UnLockDepot messages: a request with one integer field, clean, at tag 0, and an
 * empty response. clean is encoded only once it has been set, and the response's decode skips
 * every tag it meets.
 */
namespace SprotoType {
	public partial class Item_UnLockDepot {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private long _clean;
			public long clean {
				get { return _clean; }
				set { base.has_field.set_field (0, true); _clean = value; }
			}
			public bool HasClean {
				get { return base.has_field.has_field (0); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						// Assigning through the setter flags tag 0, so a decoded request
						// re-encodes with clean present.
						this.clean = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.clean, 0);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// With zero fields the presence set is empty, and encode writes only what open and
			/// close produce.
			/// </summary>
			private static int max_field_count = 0;

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					// Any tag present in incoming data is skipped rather than rejected.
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
