/*
 * Defines the Item_ItemBook messages: the request carries the integers ID and extra at tags 0 and
 * 1, and the response returns a boolean success at tag 0 and an integer itemId at tag 1. has_field
 * tracks presence per field: setters switch it on and encode checks it. As a result, unset fields
 * are never written, and a decoded object reports Has* as true only for tags it received.
 */
namespace SprotoType {
	public partial class Item_ItemBook {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _ID;
			public long ID {
				get { return _ID; }
				set { base.has_field.set_field (0, true); _ID = value; }
			}
			public bool HasID {
				get { return base.has_field.has_field (0); }
			}

			private long _extra;
			public long extra {
				get { return _extra; }
				// A sender that never sets extra produces a message without tag 1. On the reader's
				// side, HasExtra stays false and extra reads 0.
				set { base.has_field.set_field (1, true); _extra = value; }
			}
			public bool HasExtra {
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
						this.ID = base.deserialize.read_integer ();
						break;
					case 1:
						this.extra = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.ID, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.extra, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private bool _success;
			public bool success {
				get { return _success; }
				set { base.has_field.set_field (0, true); _success = value; }
			}
			public bool HasSuccess {
				get { return base.has_field.has_field (0); }
			}

			private long _itemId;
			public long itemId {
				get { return _itemId; }
				set { base.has_field.set_field (1, true); _itemId = value; }
			}
			public bool HasItemId {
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
						// Tag 0 must be read with read_boolean here because encode writes it with
						// write_boolean. Decode and encode must use matching calls for each tag.
						this.success = base.deserialize.read_boolean ();
						break;
					case 1:
						this.itemId = base.deserialize.read_integer ();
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
					// Once set, success = false is still written, so the reader can tell a false
					// result from a missing one by checking HasSuccess.
					base.serialize.write_boolean (this.success, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.itemId, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
