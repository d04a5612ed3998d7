/*
 * Pairs an empty purchase request with a response that reports goodsIndex at tag 0 and a boolean
 * result at tag 1. Both response fields are optional, so a reader should check HasGoodsIndex and
 * HasResult before trusting the defaults of 0 and false.
 */
namespace SprotoType {
	public partial class ShopBooth_BuyGoods {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 0;

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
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

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _goodsIndex;
			public long goodsIndex {
				get { return _goodsIndex; }
				set { base.has_field.set_field (0, true); _goodsIndex = value; }
			}
			public bool HasGoodsIndex {
				get { return base.has_field.has_field (0); }
			}

			private bool _result;
			public bool result {
				get { return _result; }
				// Setting result to false still marks tag 1. An explicit false is therefore
				// encoded and stays distinct from an absent result.
				set { base.has_field.set_field (1, true); _result = value; }
			}
			public bool HasResult {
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
						this.goodsIndex = base.deserialize.read_integer ();
						break;
					case 1:
						// Tag 1 is read as a boolean and tag 0 as an integer. This pairing of tag
						// and type must match the one used in encode below.
						this.result = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// With neither field set, the response encodes as an empty record.
				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.goodsIndex, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.result, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
