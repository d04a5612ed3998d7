/*
 * Defines the query for a pet's price record and its reply, with the same layout as the item
 * version but with petId in place of itemId. The request sends petId under tag 0 and currecy under
 * tag 1. The response puts currecy first and adds allNum, allPrice and lowPrice under tags 2 to 4.
 * Presence bits from the setters decide what encode writes, and decode restores them by assigning
 * through the same setters.
 */
namespace SprotoType {
	public partial class Other_NewShopGetPetPriceRecord {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Covers the request's two tags, 0 and 1.
			/// </summary>
			private static int max_field_count = 2;

			private long _petId;
			public long petId {
				get { return _petId; }
				// Marks tag 0 on every assignment, including 0.
				set { base.has_field.set_field (0, true); _petId = value; }
			}
			public bool HasPetId {
				get { return base.has_field.has_field (0); }
			}

			private long _currecy;
			public long currecy {
				get { return _currecy; }
				set { base.has_field.set_field (1, true); _currecy = value; }
			}
			public bool HasCurrecy {
				get { return base.has_field.has_field (1); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				// Decoding happens here, right after the base class takes the buffer.
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.petId = base.deserialize.read_integer ();
						break;
					case 1:
						this.currecy = base.deserialize.read_integer ();
						break;
					default:
						// Unknown tags are consumed so the loop can reach the next tag.
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// The tag numbers passed here must match the cases in decode.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.petId, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.currecy, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// Five tags, 0 to 4, are tracked for the response.
			/// </summary>
			private static int max_field_count = 5;

			/// <summary>
			/// currecy is tag 0 in the response but tag 1 in the request.
			/// </summary>
			private long _currecy;
			public long currecy {
				get { return _currecy; }
				set { base.has_field.set_field (0, true); _currecy = value; }
			}
			public bool HasCurrecy {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// petId moves to tag 1 in the response; code that copies between request and response
			/// must use the properties, not tag numbers.
			/// </summary>
			private long _petId;
			public long petId {
				get { return _petId; }
				set { base.has_field.set_field (1, true); _petId = value; }
			}
			public bool HasPetId {
				get { return base.has_field.has_field (1); }
			}

			private long _allNum;
			public long allNum {
				get { return _allNum; }
				set { base.has_field.set_field (2, true); _allNum = value; }
			}
			public bool HasAllNum {
				get { return base.has_field.has_field (2); }
			}

			private long _allPrice;
			public long allPrice {
				get { return _allPrice; }
				set { base.has_field.set_field (3, true); _allPrice = value; }
			}
			public bool HasAllPrice {
				get { return base.has_field.has_field (3); }
			}

			/// <summary>
			/// When tag 4 is absent, lowPrice stays 0 with HasLowPrice false, which callers can use
			/// to tell it from a real price of 0.
			/// </summary>
			private long _lowPrice;
			public long lowPrice {
				get { return _lowPrice; }
				set { base.has_field.set_field (4, true); _lowPrice = value; }
			}
			public bool HasLowPrice {
				get { return base.has_field.has_field (4); }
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
						this.currecy = base.deserialize.read_integer ();
						break;
					case 1:
						this.petId = base.deserialize.read_integer ();
						break;
					case 2:
						this.allNum = base.deserialize.read_integer ();
						break;
					case 3:
						this.allPrice = base.deserialize.read_integer ();
						break;
					case 4:
						this.lowPrice = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Writes tags 0 to 4 in order, and only those that were set.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.currecy, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.petId, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.allNum, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.allPrice, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_integer (this.lowPrice, 4);
				}

				return base.serialize.close ();
			}
		}
	}
}
