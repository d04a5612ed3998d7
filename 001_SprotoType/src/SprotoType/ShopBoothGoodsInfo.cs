/*
 * Holds one optional integer, goodsIndex, at tag 0. ShopBooth_AllGoods.response uses this type as
 * the element type of its goods list.
 */
namespace SprotoType {
	public class ShopBoothGoodsInfo : Sproto.SprotoTypeBase {
		private static int max_field_count = 1;

		private long _goodsIndex;
		public long goodsIndex {
			get { return _goodsIndex; }
			// Any assignment, even 0, sets presence bit 0, so encode writes it. The getter returns
			// 0 when nothing was set, and HasGoodsIndex tells the two cases apart.
			set { base.has_field.set_field (0, true); _goodsIndex = value; }
		}
		public bool HasGoodsIndex {
			get { return base.has_field.has_field (0); }
		}

		public ShopBoothGoodsInfo () : base(max_field_count) {}

		public ShopBoothGoodsInfo (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// Going through the setter rather than the backing field is what marks the
					// decoded value as present.
					this.goodsIndex = base.deserialize.read_integer ();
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
				base.serialize.write_integer (this.goodsIndex, 0);
			}

			return base.serialize.close ();
		}
	}
}
