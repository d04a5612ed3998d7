/*
 * Wraps an empty request and a paged response. The response carries page, allPage and a list of
 * ShopBoothGoodsInfo records at tags 0, 1 and 2, each optional and tracked by its own presence
 * bit. Decoding fills the list through read_obj_list, and encoding hands the same list to
 * write_obj.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class ShopBooth_AllGoods {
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
			/// <summary>
			/// Three fields use tags 0 to 2. This count is passed to the base so the presence set
			/// covers all three.
			/// </summary>
			private static int max_field_count = 3;

			private long _page;
			public long page {
				get { return _page; }
				set { base.has_field.set_field (0, true); _page = value; }
			}
			public bool HasPage {
				get { return base.has_field.has_field (0); }
			}

			private long _allPage;
			public long allPage {
				get { return _allPage; }
				set { base.has_field.set_field (1, true); _allPage = value; }
			}
			public bool HasAllPage {
				get { return base.has_field.has_field (1); }
			}

			private List<ShopBoothGoodsInfo> _shopBoothGoodsInfos;
			public List<ShopBoothGoodsInfo> shopBoothGoodsInfos {
				get { return _shopBoothGoodsInfos; }
				// Assigning marks tag 2 present even when the value is null or an empty list.
				// Adding items to the list that was returned does not touch the bit.
				set { base.has_field.set_field (2, true); _shopBoothGoodsInfos = value; }
			}
			public bool HasShopBoothGoodsInfos {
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
						this.page = base.deserialize.read_integer ();
						break;
					case 1:
						this.allPage = base.deserialize.read_integer ();
						break;
					case 2:
						// read_obj_list yields a List of ShopBoothGoodsInfo, and assigning it
						// through the setter records that tag 2 arrived.
						this.shopBoothGoodsInfos = base.deserialize.read_obj_list<ShopBoothGoodsInfo> ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Only fields whose bit is set are written, in ascending tag order. For example, page
			/// 2 and allPage 5 with no list give a record holding tags 0 and 1, and the receiver
			/// then sees HasShopBoothGoodsInfos as false.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.page, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.allPage, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_obj (this.shopBoothGoodsInfos, 2);
				}

				return base.serialize.close ();
			}
		}
	}
}
