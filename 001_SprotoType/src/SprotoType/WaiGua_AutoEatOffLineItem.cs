/*
 * Request and response each carrying one bool at tag 0: flg in the request and isOK in the
 * response. Both track presence in has_field slot 0, so false is sent only when it was assigned,
 * and an unassigned bool is left out of the encoding.
 */
namespace SprotoType {
	public partial class WaiGua_AutoEatOffLineItem {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _flg;
			public bool flg {
				get { return _flg; }
				set { base.has_field.set_field (0, true); _flg = value; }
			}
			public bool HasFlg {
				// Needed to tell an absent flg from an explicit false, since the getter returns
				// false in both cases.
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
						this.flg = base.deserialize.read_boolean ();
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
					base.serialize.write_boolean (this.flg, 0);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set { base.has_field.set_field (0, true); _isOK = value; }
			}
			public bool HasIsOK {
				// A decoded response with no tag 0 reports HasIsOK false and isOK false; check the
				// Has property to tell an absent value from a sent false.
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
						// Assignment goes through the setter, so slot 0 is marked for a later
						// re-encode.
						this.isOK = base.deserialize.read_boolean ();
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
					base.serialize.write_boolean (this.isOK, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
