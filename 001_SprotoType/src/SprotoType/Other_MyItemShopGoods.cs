/*
 * Defines Other_MyItemShopGoods. The request carries six optional fields: five integers at tags 0
 * to 4 and one boolean, canCallPrice, at tag 5. The response returns an optional list of
 * newshopGoodList objects plus an isUploadOk flag. Each setter marks the has_field slot equal to
 * its tag, encode writes marked fields in ascending tag order, and decode assigns each known tag
 * through its setter. Because every field is optional, a request may send any subset, and
 * receivers use the Has properties to tell an omitted field from a zero or false value.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Other_MyItemShopGoods {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Six matches slots 0 through 5 used by the properties below. A new field needs its
			/// own slot and tag beyond these.
			/// </summary>
			private static int max_field_count = 6;

			private long _action;
			public long action {
				get { return _action; }
				set { base.has_field.set_field (0, true); _action = value; }
			}
			public bool HasAction {
				get { return base.has_field.has_field (0); }
			}

			private long _itemIndex;
			public long itemIndex {
				get { return _itemIndex; }
				set { base.has_field.set_field (1, true); _itemIndex = value; }
			}
			public bool HasItemIndex {
				get { return base.has_field.has_field (1); }
			}

			private long _itemNum;
			public long itemNum {
				get { return _itemNum; }
				set { base.has_field.set_field (2, true); _itemNum = value; }
			}
			public bool HasItemNum {
				get { return base.has_field.has_field (2); }
			}

			private long _currency;
			public long currency {
				get { return _currency; }
				set { base.has_field.set_field (3, true); _currency = value; }
			}
			public bool HasCurrency {
				get { return base.has_field.has_field (3); }
			}

			private long _price;
			public long price {
				get { return _price; }
				set { base.has_field.set_field (4, true); _price = value; }
			}
			public bool HasPrice {
				get { return base.has_field.has_field (4); }
			}

			private bool _canCallPrice;
			public bool canCallPrice {
				get { return _canCallPrice; }
				set { base.has_field.set_field (5, true); _canCallPrice = value; }
			}
			public bool HasCanCallPrice {
				get { return base.has_field.has_field (5); }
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
						this.action = base.deserialize.read_integer ();
						break;
					case 1:
						this.itemIndex = base.deserialize.read_integer ();
						break;
					case 2:
						this.itemNum = base.deserialize.read_integer ();
						break;
					case 3:
						this.currency = base.deserialize.read_integer ();
						break;
					case 4:
						this.price = base.deserialize.read_integer ();
						break;
					case 5:
						// Tag 5 is the only boolean in this request. Reading it with read_integer
						// would not match write_boolean in encode.
						this.canCallPrice = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Example: with action = 1, itemIndex = 40 and price = 250 set and the rest
				// untouched, tags 0, 1 and 4 are written. The receiver sees HasItemNum,
				// HasCurrency and HasCanCallPrice false.
				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.action, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.itemIndex, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.itemNum, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.currency, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_integer (this.price, 4);
				}

				// canCallPrice is sent only when assigned, so an explicit false and an omitted
				// value differ only in HasCanCallPrice.
				if (base.has_field.has_field (5)) {
					base.serialize.write_boolean (this.canCallPrice, 5);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private List<newshopGoodList> _itemList;
			public List<newshopGoodList> itemList {
				get { return _itemList; }
				// Response slots start again at 0, independent of the request's numbering: the
				// list is slot 0 and isUploadOk is slot 1.
				set { base.has_field.set_field (0, true); _itemList = value; }
			}
			public bool HasItemList {
				get { return base.has_field.has_field (0); }
			}

			private bool _isUploadOk;
			public bool isUploadOk {
				get { return _isUploadOk; }
				set { base.has_field.set_field (1, true); _isUploadOk = value; }
			}
			public bool HasIsUploadOk {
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
						// The list comes back under a single tag holding newshopGoodList objects
						// and replaces any list already assigned.
						this.itemList = base.deserialize.read_obj_list<newshopGoodList> ();
						break;
					case 1:
						this.isUploadOk = base.deserialize.read_boolean ();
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
					base.serialize.write_obj (this.itemList, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.isUploadOk, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
