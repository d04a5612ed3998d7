/*
 * Defines the Item_NewItemDepotSave request and response as Sproto messages. The request has a
 * bool isPublic at tag 0 and an itemIndex at tag 1. The response is wider, with seven optional
 * fields from errorTip through addItemDepotIndex. Each field has its own presence flag, so the
 * receiver can tell which ones the sender filled. decode and encode walk the same tag-to-field
 * map, so a decoded message re-encodes to the same set of tags.
 */
namespace SprotoType {
	public partial class Item_NewItemDepotSave {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Two tags, 0 and 1; a third field would need this raised to 3.
			/// </summary>
			private static int max_field_count = 2;

			private bool _isPublic;
			public bool isPublic {
				get { return _isPublic; }
				set { base.has_field.set_field (0, true); _isPublic = value; }
			}
			public bool HasIsPublic {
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
						// A boolean at tag 0 must have been written with write_boolean; encode
						// below does exactly that.
						this.isPublic = base.deserialize.read_boolean ();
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

				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.isPublic, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.itemIndex, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// Seven fields use tags 0 to 6; a new field would take tag 7 and need this count
			/// raised to 8.
			/// </summary>
			private static int max_field_count = 7;

			private long _errorTip;
			public long errorTip {
				get { return _errorTip; }
				set { base.has_field.set_field (0, true); _errorTip = value; }
			}
			public bool HasErrorTip {
				get { return base.has_field.has_field (0); }
			}

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set { base.has_field.set_field (1, true); _isOK = value; }
			}
			public bool HasIsOK {
				get { return base.has_field.has_field (1); }
			}

			private long _itemId;
			public long itemId {
				get { return _itemId; }
				set { base.has_field.set_field (2, true); _itemId = value; }
			}
			public bool HasItemId {
				get { return base.has_field.has_field (2); }
			}

			private long _itemNum;
			public long itemNum {
				get { return _itemNum; }
				set { base.has_field.set_field (3, true); _itemNum = value; }
			}
			public bool HasItemNum {
				get { return base.has_field.has_field (3); }
			}

			private bool _isPublic;
			public bool isPublic {
				get { return _isPublic; }
				// Tag 4 is isPublic in this response, whereas the request puts isPublic at tag 0.
				set { base.has_field.set_field (4, true); _isPublic = value; }
			}
			public bool HasIsPublic {
				get { return base.has_field.has_field (4); }
			}

			/// <summary>
			/// addItemDepotPage and addItemDepotIndex occupy tags 5 and 6 and are sent only when
			/// explicitly assigned.
			/// </summary>
			private long _addItemDepotPage;
			public long addItemDepotPage {
				get { return _addItemDepotPage; }
				set { base.has_field.set_field (5, true); _addItemDepotPage = value; }
			}
			public bool HasAddItemDepotPage {
				get { return base.has_field.has_field (5); }
			}

			private long _addItemDepotIndex;
			public long addItemDepotIndex {
				get { return _addItemDepotIndex; }
				set { base.has_field.set_field (6, true); _addItemDepotIndex = value; }
			}
			public bool HasAddItemDepotIndex {
				get { return base.has_field.has_field (6); }
			}

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			/// <summary>
			/// Each case maps one tag back to its field, with booleans at tags 1 and 4 and integers
			/// elsewhere, mirroring encode.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.errorTip = base.deserialize.read_integer ();
						break;
					case 1:
						this.isOK = base.deserialize.read_boolean ();
						break;
					case 2:
						this.itemId = base.deserialize.read_integer ();
						break;
					case 3:
						this.itemNum = base.deserialize.read_integer ();
						break;
					case 4:
						this.isPublic = base.deserialize.read_boolean ();
						break;
					case 5:
						this.addItemDepotPage = base.deserialize.read_integer ();
						break;
					case 6:
						this.addItemDepotIndex = base.deserialize.read_integer ();
						break;
					default:
						// Tags above 6 are skipped, so data with more fields than this type
						// defines still decodes.
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Fields are written in tag order 0 to 6, the same order as the decode switch.
				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.errorTip, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.isOK, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.itemId, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.itemNum, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_boolean (this.isPublic, 4);
				}

				if (base.has_field.has_field (5)) {
					base.serialize.write_integer (this.addItemDepotPage, 5);
				}

				if (base.has_field.has_field (6)) {
					base.serialize.write_integer (this.addItemDepotIndex, 6);
				}

				// Ends the write begun by open and returns the value from close.
				return base.serialize.close ();
			}
		}
	}
}
