/*
 * Defines the Item_NewItemDepotUnlock request and response as Sproto messages. The request has one
 * bool, isPublic, while the response returns ErrorTip, isPublic and allPage. Setters record
 * presence in has_field, and encode writes only the recorded tags. The byte[] constructors run
 * decode immediately after the base class takes the bytes.
 */
namespace SprotoType {
	public partial class Item_NewItemDepotUnlock {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Single-field request, so only tag 0 is valid.
			/// </summary>
			private static int max_field_count = 1;

			private bool _isPublic;
			public bool isPublic {
				get { return _isPublic; }
				set { base.has_field.set_field (0, true); _isPublic = value; }
			}
			public bool HasIsPublic {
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
						this.isPublic = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// An unset isPublic is sent as no field at all, so the receiver gets HasIsPublic
				// false rather than a false value.
				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.isPublic, 0);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

			/// <summary>
			/// This property is spelled ErrorTip with a capital E, unlike errorTip in the depot get
			/// and save responses, so code reading both must use each spelling.
			/// </summary>
			private long _ErrorTip;
			public long ErrorTip {
				get { return _ErrorTip; }
				set { base.has_field.set_field (0, true); _ErrorTip = value; }
			}
			public bool HasErrorTip {
				get { return base.has_field.has_field (0); }
			}

			private bool _isPublic;
			public bool isPublic {
				get { return _isPublic; }
				set { base.has_field.set_field (1, true); _isPublic = value; }
			}
			public bool HasIsPublic {
				get { return base.has_field.has_field (1); }
			}

			private long _allPage;
			public long allPage {
				get { return _allPage; }
				set { base.has_field.set_field (2, true); _allPage = value; }
			}
			public bool HasAllPage {
				get { return base.has_field.has_field (2); }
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
						this.ErrorTip = base.deserialize.read_integer ();
						break;
					case 1:
						this.isPublic = base.deserialize.read_boolean ();
						break;
					case 2:
						// allPage is read as an integer at tag 2; any tag from 3 up falls to the
						// default skip.
						this.allPage = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.ErrorTip, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.isPublic, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.allPage, 2);
				}

				// Ends the write begun by open and returns the value from close.
				return base.serialize.close ();
			}
		}
	}
}
