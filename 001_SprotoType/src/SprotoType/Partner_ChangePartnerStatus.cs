/*
 * Pairs a request that names a partner by partnerId and carries a battle flag, isBattle, with an
 * empty response, both Sproto messages. The request writes its flagged fields at tags 0 and 1. The
 * response has no fields and skips any tag it reads.
 */
namespace SprotoType {
	public partial class Partner_ChangePartnerStatus {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _partnerId;
			public long partnerId {
				get { return _partnerId; }
				set { base.has_field.set_field (0, true); _partnerId = value; }
			}
			public bool HasPartnerId {
				get { return base.has_field.has_field (0); }
			}

			private bool _isBattle;
			public bool isBattle {
				get { return _isBattle; }
				// False is flagged too, so clearing the battle status is sent explicitly rather
				// than omitted.
				set { base.has_field.set_field (1, true); _isBattle = value; }
			}
			public bool HasIsBattle {
				get { return base.has_field.has_field (1); }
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
						this.partnerId = base.deserialize.read_integer ();
						break;
					case 1:
						this.isBattle = base.deserialize.read_boolean ();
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
					base.serialize.write_integer (this.partnerId, 0);
				}

				// Example: with partnerId set to 7 and isBattle set to false, tags 0 and 1 are
				// both written; if isBattle is left unassigned, only tag 0 is written.
				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.isBattle, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// With zero fields, encode emits an empty structure and decode ignores all content.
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
