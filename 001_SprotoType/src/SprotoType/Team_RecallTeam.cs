/*
 * The request names a player by callRid at tag 0, and the response has no fields. callRid is
 * optional, so a request with it unset encodes as an empty record.
 */
namespace SprotoType {
	public partial class Team_RecallTeam {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private long _callRid;
			public long callRid {
				get { return _callRid; }
				// Setting callRid, even to 0, marks tag 0 present and makes encode write it.
				set { base.has_field.set_field (0, true); _callRid = value; }
			}
			public bool HasCallRid {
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
						// Reading through the setter records that tag 0 arrived, which HasCallRid
						// then reports.
						this.callRid = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Only a set field is written. A callRid of 10 gives a record holding tag 0 alone.
				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.callRid, 0);
				}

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
			/// The empty response skips every tag it reads.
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
