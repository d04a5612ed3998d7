/*
 * Defines the message for an upload that takes a depotIndex, a public flag, a currency, a price
 * and a canCallPrice flag, and a reply with an isOK flag and a numeric ErrorTip. Each setter marks
 * its tag as present. encode writes the marked tags in ascending order with the writer that
 * matches the field type. decode reads tags until -1 and uses the matching reader, so a boolean
 * tag must be read with read_boolean and an integer tag with read_integer.
 */
namespace SprotoType {
	public partial class Other_NewUploadPetDepotToAh {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Five tags, 0 to 4, so this count must grow with any new field.
			/// </summary>
			private static int max_field_count = 5;

			private long _depotIndex;
			public long depotIndex {
				get { return _depotIndex; }
				set { base.has_field.set_field (0, true); _depotIndex = value; }
			}
			public bool HasDepotIndex {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// isPublic is a boolean at tag 1, between two integer tags, so its write and read
			/// calls must stay the boolean ones.
			/// </summary>
			private bool _isPublic;
			public bool isPublic {
				get { return _isPublic; }
				set { base.has_field.set_field (1, true); _isPublic = value; }
			}
			public bool HasIsPublic {
				get { return base.has_field.has_field (1); }
			}

			private long _currency;
			public long currency {
				get { return _currency; }
				set { base.has_field.set_field (2, true); _currency = value; }
			}
			public bool HasCurrency {
				get { return base.has_field.has_field (2); }
			}

			private long _price;
			public long price {
				get { return _price; }
				set { base.has_field.set_field (3, true); _price = value; }
			}
			public bool HasPrice {
				get { return base.has_field.has_field (3); }
			}

			/// <summary>
			/// canCallPrice at tag 4 is marked present even when set to false, so false is sent
			/// rather than left out.
			/// </summary>
			private bool _canCallPrice;
			public bool canCallPrice {
				get { return _canCallPrice; }
				set { base.has_field.set_field (4, true); _canCallPrice = value; }
			}
			public bool HasCanCallPrice {
				get { return base.has_field.has_field (4); }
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
						this.depotIndex = base.deserialize.read_integer ();
						break;
					case 1:
						// The reader must match the writer used for the same tag in encode.
						this.isPublic = base.deserialize.read_boolean ();
						break;
					case 2:
						this.currency = base.deserialize.read_integer ();
						break;
					case 3:
						this.price = base.deserialize.read_integer ();
						break;
					case 4:
						this.canCallPrice = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Only assigned or decoded fields are written, in the order 0 to 4.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.depotIndex, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.isPublic, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.currency, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.price, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_boolean (this.canCallPrice, 4);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set { base.has_field.set_field (0, true); _isOK = value; }
			}
			public bool HasIsOK {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// ErrorTip is an integer under tag 1; if it is absent it reads as 0 and HasErrorTip is
			/// false.
			/// </summary>
			private long _ErrorTip;
			public long ErrorTip {
				get { return _ErrorTip; }
				set { base.has_field.set_field (1, true); _ErrorTip = value; }
			}
			public bool HasErrorTip {
				get { return base.has_field.has_field (1); }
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
						this.isOK = base.deserialize.read_boolean ();
						break;
					case 1:
						// Integer tags use read_integer, paired with write_integer in encode.
						this.ErrorTip = base.deserialize.read_integer ();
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

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.ErrorTip, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
