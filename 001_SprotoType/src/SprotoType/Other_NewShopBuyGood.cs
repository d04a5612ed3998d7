/*
 * Carries a purchase request made of a type, a uniqueIndex and a sellerRid, and a response holding
 * one buyOk flag. Setters record a presence bit for each tag. encode emits only the recorded tags,
 * and the byte-array constructor calls decode so that the received tags are recorded again.
 */
namespace SprotoType {
	public partial class Other_NewShopBuyGood {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Covers tags 0 to 2 used by the request.
			/// </summary>
			private static int max_field_count = 3;

			private long _type;
			public long type {
				get { return _type; }
				// Even an assigned 0 is marked present and will be encoded.
				set { base.has_field.set_field (0, true); _type = value; }
			}
			public bool HasType {
				get { return base.has_field.has_field (0); }
			}

			private long _uniqueIndex;
			public long uniqueIndex {
				get { return _uniqueIndex; }
				set { base.has_field.set_field (1, true); _uniqueIndex = value; }
			}
			public bool HasUniqueIndex {
				get { return base.has_field.has_field (1); }
			}

			private long _sellerRid;
			public long sellerRid {
				get { return _sellerRid; }
				set { base.has_field.set_field (2, true); _sellerRid = value; }
			}
			public bool HasSellerRid {
				get { return base.has_field.has_field (2); }
			}

			public request () : base(max_field_count) {}

			/// <summary>
			/// The decoded object holds only the fields present in data; HasType and the other Has
			/// properties tell them apart from defaults.
			/// </summary>
			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.type = base.deserialize.read_integer ();
						break;
					case 1:
						this.uniqueIndex = base.deserialize.read_integer ();
						break;
					case 2:
						this.sellerRid = base.deserialize.read_integer ();
						break;
					default:
						// Unrecognized tags are read past so the following tags still decode.
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Writes tags in ascending order, leaving out any property that was never assigned.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.type, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.uniqueIndex, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.sellerRid, 2);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _buyOk;
			public bool buyOk {
				get { return _buyOk; }
				set { base.has_field.set_field (0, true); _buyOk = value; }
			}
			public bool HasBuyOk {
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
						// An absent tag 0 leaves HasBuyOk false and buyOk at its default false, so
						// callers need HasBuyOk to tell "no answer" from "false".
						this.buyOk = base.deserialize.read_boolean ();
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
					base.serialize.write_boolean (this.buyOk, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
