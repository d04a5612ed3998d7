/*
 * Defines a request carrying two integers, itemNum on tag 0 and itemIndex on tag 1, and a response
 * with no fields. Each request field has its own presence slot and its own check in encode, so
 * either one can be sent without the other.
 */
namespace SprotoType {
	public partial class ItemHandle_oneKeyOpenPic {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _itemNum;
			/// <summary>
			/// Tag 0 belongs to itemNum and tag 1 to itemIndex. Swapping those numbers in decode or
			/// encode would swap the values the peer reads.
			/// </summary>
			public long itemNum {
				get { return _itemNum; }
				set { base.has_field.set_field (0, true); _itemNum = value; }
			}
			public bool HasItemNum {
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

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.itemNum = base.deserialize.read_integer ();
						break;
					case 1:
						this.itemIndex = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Writes tag 0 then tag 1. With only itemIndex set, the record holds just tag 1.
				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.itemNum, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.itemIndex, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// No slots, so decode keeps nothing from the buffer and encode writes an empty record.
			/// </summary>
			private static int max_field_count = 0;

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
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
	}
}
