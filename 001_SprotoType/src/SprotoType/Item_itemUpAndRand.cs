/*
 * Defines the Item_itemUpAndRand request and response as Sproto messages. The request pairs
 * integer fields action and itemIndex with a string extra at tag 2, and the response holds a bool
 * success. Setters flag presence, and encode writes the flagged tags in order. decode maps tags
 * back through the same setters.
 */
namespace SprotoType {
	public partial class Item_itemUpAndRand {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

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

			/// <summary>
			/// extra here is a string, while Item_LuckDraw's request uses a long under the same
			/// name.
			/// </summary>
			private string _extra;
			public string extra {
				get { return _extra; }
				set { base.has_field.set_field (2, true); _extra = value; }
			}
			public bool HasExtra {
				get { return base.has_field.has_field (2); }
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
						// Tag 2 is decoded as a string, so the sender must have written it with
						// write_string for the data to line up.
						this.extra = base.deserialize.read_string ();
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
					base.serialize.write_integer (this.action, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.itemIndex, 1);
				}

				if (base.has_field.has_field (2)) {
					// The flag, not the content, decides: an assigned empty string is still
					// written at tag 2.
					base.serialize.write_string (this.extra, 2);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _success;
			public bool success {
				get { return _success; }
				set { base.has_field.set_field (0, true); _success = value; }
			}
			public bool HasSuccess {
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
						// success defaults to false when tag 0 is missing; HasSuccess separates
						// that case from a false that was actually sent.
						this.success = base.deserialize.read_boolean ();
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
					base.serialize.write_boolean (this.success, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
