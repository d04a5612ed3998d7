/*
 * Defines the Item_ItemUse messages: the request carries itemIndex, itemNum and itemScriptId as
 * integers, a list of strings called data, and a boolean useMuch, at tags 0 to 4. The response has
 * no fields. Each request field is optional and is written only after its setter runs, and
 * decoding happens in the byte-array constructor.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Item_ItemUse {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 5;

			private long _itemIndex;
			public long itemIndex {
				get { return _itemIndex; }
				set { base.has_field.set_field (0, true); _itemIndex = value; }
			}
			public bool HasItemIndex {
				get { return base.has_field.has_field (0); }
			}

			private long _itemNum;
			public long itemNum {
				get { return _itemNum; }
				set { base.has_field.set_field (1, true); _itemNum = value; }
			}
			public bool HasItemNum {
				get { return base.has_field.has_field (1); }
			}

			private long _itemScriptId;
			public long itemScriptId {
				get { return _itemScriptId; }
				set { base.has_field.set_field (2, true); _itemScriptId = value; }
			}
			public bool HasItemScriptId {
				get { return base.has_field.has_field (2); }
			}

			/// <summary>
			/// This is the only list field: decode fills it with read_string_list and encode sends
			/// it through write_string, so those two calls must stay paired for tag 3.
			/// </summary>
			private List<string> _data;
			public List<string> data {
				get { return _data; }
				set { base.has_field.set_field (3, true); _data = value; }
			}
			public bool HasData {
				get { return base.has_field.has_field (3); }
			}

			private bool _useMuch;
			public bool useMuch {
				get { return _useMuch; }
				set { base.has_field.set_field (4, true); _useMuch = value; }
			}
			public bool HasUseMuch {
				get { return base.has_field.has_field (4); }
			}

			public request () : base(max_field_count) {}

			/// <summary>
			/// Inside this constructor, data means the byte-array parameter, which hides the data
			/// property. The list is reached as this.data, which is how decode assigns it.
			/// </summary>
			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.itemIndex = base.deserialize.read_integer ();
						break;
					case 1:
						this.itemNum = base.deserialize.read_integer ();
						break;
					case 2:
						this.itemScriptId = base.deserialize.read_integer ();
						break;
					case 3:
						this.data = base.deserialize.read_string_list ();
						break;
					case 4:
						// Tag 4 is read as a boolean, matching the write_boolean that encode uses
						// for useMuch.
						this.useMuch = base.deserialize.read_boolean ();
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
					base.serialize.write_integer (this.itemIndex, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.itemNum, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.itemScriptId, 2);
				}

				// The whole list goes out as tag 3. If data is never set, the receiver sees
				// HasData as false.
				if (base.has_field.has_field (3)) {
					base.serialize.write_string (this.data, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_boolean (this.useMuch, 4);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// With zero fields, every incoming tag goes to the default branch, and encode writes
			/// nothing between open and close.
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

				// open and close stay paired even when there are no fields to write.
				return base.serialize.close ();
			}
		}
	}
}
