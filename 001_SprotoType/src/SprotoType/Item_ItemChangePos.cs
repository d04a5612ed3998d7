/*
 * Defines the Item_ItemChangePos messages: the request sends itemIndex and targetPos as integers
 * and isMerge as a boolean at tags 0 to 2, and the response holds a single boolean isOK. A request
 * built in code goes through encode, which writes only fields whose setter ran. Received bytes go
 * through the byte-array constructor, which decodes before it returns.
 */
namespace SprotoType {
	public partial class Item_ItemChangePos {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

			private long _itemIndex;
			public long itemIndex {
				get { return _itemIndex; }
				set { base.has_field.set_field (0, true); _itemIndex = value; }
			}
			public bool HasItemIndex {
				get { return base.has_field.has_field (0); }
			}

			private long _targetPos;
			public long targetPos {
				get { return _targetPos; }
				set { base.has_field.set_field (1, true); _targetPos = value; }
			}
			public bool HasTargetPos {
				get { return base.has_field.has_field (1); }
			}

			private bool _isMerge;
			public bool isMerge {
				get { return _isMerge; }
				set { base.has_field.set_field (2, true); _isMerge = value; }
			}
			public bool HasIsMerge {
				get { return base.has_field.has_field (2); }
			}

			public request () : base(max_field_count) {}

			/// <summary>
			/// decode runs inside the constructor, so by the time the object is returned, its
			/// fields and Has* flags already reflect the bytes.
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
						this.targetPos = base.deserialize.read_integer ();
						break;
					case 2:
						// Tag 2 is the only boolean in the request. The read_boolean here pairs
						// with the write_boolean in encode.
						this.isMerge = base.deserialize.read_boolean ();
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
					base.serialize.write_integer (this.targetPos, 1);
				}

				// If isMerge is left unset, tag 2 is omitted entirely. The receiver then gets
				// isMerge false with HasIsMerge false, which it can tell apart from an explicit
				// false.
				if (base.has_field.has_field (2)) {
					base.serialize.write_boolean (this.isMerge, 2);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set { base.has_field.set_field (0, true); _isOK = value; }
			}
			public bool HasIsOK {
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
						// Any tag other than 0 is skipped, so a response that carries extra fields
						// still yields isOK.
						this.isOK = base.deserialize.read_boolean ();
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
					base.serialize.write_boolean (this.isOK, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
