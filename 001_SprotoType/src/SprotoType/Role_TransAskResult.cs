/*
 * Defines the Role_TransAskResult request, which pairs an integer fromRid at tag 0 with a boolean
 * result at tag 1. Encoding includes only the assigned fields, and decoding restores both values
 * and their presence through the setters.
 */
namespace SprotoType {
	public partial class Role_TransAskResult {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _fromRid;
			public long fromRid {
				get { return _fromRid; }
				set { base.has_field.set_field (0, true); _fromRid = value; }
			}
			public bool HasFromRid {
				get { return base.has_field.has_field (0); }
			}

			private bool _result;
			public bool result {
				get { return _result; }
				// Setting result = false still marks index 1, so an explicit false is sent.
				// HasResult distinguishes that from a result that was never set.
				set { base.has_field.set_field (1, true); _result = value; }
			}
			public bool HasResult {
				get { return base.has_field.has_field (1); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			/// <summary>
			/// Tag 0 uses read_integer and tag 1 uses read_boolean, mirroring the writers in
			/// encode. Any other tag is skipped.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.fromRid = base.deserialize.read_integer ();
						break;
					case 1:
						this.result = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// If only result is assigned, just tag 1 is written. The receiver then has HasFromRid
			/// false and fromRid at its default of 0.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.fromRid, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.result, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
