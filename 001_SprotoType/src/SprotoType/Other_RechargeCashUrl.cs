/*
 * Defines a request carrying three integers (num, payMode, itemIndex) and a response carrying a
 * url string and payMode, each encoded and decoded with Sproto. Each setter flags its field index
 * in has_field, and encode writes only flagged fields under the same tag numbers. Decode reads
 * tags until -1 and assigns through the setters, so decoded fields are flagged too.
 */
namespace SprotoType {
	public partial class Other_RechargeCashUrl {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Sizes the has_field table; the indexes 0 to 2 passed to set_field must stay below
			/// it.
			/// </summary>
			private static int max_field_count = 3;

			private long _num;
			public long num {
				get { return _num; }
				// Any assignment, even 0, marks the field present, so HasNum tells a sent 0 from
				// an unset field whose getter also returns 0.
				set { base.has_field.set_field (0, true); _num = value; }
			}
			public bool HasNum {
				get { return base.has_field.has_field (0); }
			}

			private long _payMode;
			public long payMode {
				get { return _payMode; }
				set { base.has_field.set_field (1, true); _payMode = value; }
			}
			public bool HasPayMode {
				get { return base.has_field.has_field (1); }
			}

			private long _itemIndex;
			public long itemIndex {
				get { return _itemIndex; }
				set { base.has_field.set_field (2, true); _itemIndex = value; }
			}
			public bool HasItemIndex {
				get { return base.has_field.has_field (2); }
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
						this.num = base.deserialize.read_integer ();
						break;
					case 1:
						this.payMode = base.deserialize.read_integer ();
						break;
					case 2:
						this.itemIndex = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Example: with only itemIndex set, the first two checks fail and only tag 2 is
			/// written; the int result of close is returned.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.num, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.payMode, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.itemIndex, 2);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private string _url;
			public string url {
				get { return _url; }
				set { base.has_field.set_field (0, true); _url = value; }
			}
			public bool HasUrl {
				get { return base.has_field.has_field (0); }
			}

			private long _payMode;
			public long payMode {
				get { return _payMode; }
				set { base.has_field.set_field (1, true); _payMode = value; }
			}
			public bool HasPayMode {
				get { return base.has_field.has_field (1); }
			}

			public response () : base(max_field_count) {}

			/// <summary>
			/// Decodes at construction, so the instance is populated as soon as it exists.
			/// </summary>
			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						// Tag 0 is read as a string here but as an integer in request, so the
						// meaning of a tag depends on which class decodes the bytes.
						this.url = base.deserialize.read_string ();
						break;
					case 1:
						this.payMode = base.deserialize.read_integer ();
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
					base.serialize.write_string (this.url, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.payMode, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
