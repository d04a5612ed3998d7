/*
 * Pairs a request holding itemIndex and selectIndex with a response holding an isOK flag, both
 * Sproto messages. Fields become present only through their setters, and encode writes present
 * fields in tag order. The byte[] constructors decode immediately through decode.
 */
namespace SprotoType {
	public partial class Other_SelectItemUpEquip {
		/// <summary>
		/// Field 0 is itemIndex and field 1 is selectIndex; the same numbers serve as the has_field
		/// index and the wire tag.
		/// </summary>
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _itemIndex;
			public long itemIndex {
				get { return _itemIndex; }
				set { base.has_field.set_field (0, true); _itemIndex = value; }
			}
			public bool HasItemIndex {
				get { return base.has_field.has_field (0); }
			}

			private long _selectIndex;
			public long selectIndex {
				get { return _selectIndex; }
				set { base.has_field.set_field (1, true); _selectIndex = value; }
			}
			public bool HasSelectIndex {
				get { return base.has_field.has_field (1); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				// read_tag returns -1 at the end of the data, which ends the loop; an unknown tag
				// such as 5 goes to read_unknow_data so the remaining fields still decode.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.itemIndex = base.deserialize.read_integer ();
						break;
					case 1:
						this.selectIndex = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.selectIndex, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				// Setting isOK to false still flags it, so a response that reports failure encodes
				// tag 0 rather than omitting it.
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

				// When isOK is unset nothing is written, and a decoder then sees HasIsOK false
				// with isOK at its default false.
				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.isOK, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
