/*
 * Defines the Item_InslayGem messages: the request sends itemIndex and gemItemIndex as integers at
 * tags 0 and 1, and the response reports itemIndex, gemItemId and rid at tags 0 to 2. Tag numbers
 * are local to each class, so tag 1 means gemItemIndex in the request but gemItemId in the
 * response. Every field is optional: a setter sets the field's presence bit, encode emits only
 * flagged fields, and decode loops over tags until read_tag returns -1.
 */
namespace SprotoType {
	public partial class Item_InslayGem {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// max_field_count must cover every bit index used by set_field below. Adding a field
			/// means raising this count and also adding a new decode case and a new encode block.
			/// </summary>
			private static int max_field_count = 2;

			private long _itemIndex;
			public long itemIndex {
				get { return _itemIndex; }
				set { base.has_field.set_field (0, true); _itemIndex = value; }
			}
			public bool HasItemIndex {
				get { return base.has_field.has_field (0); }
			}

			private long _gemItemIndex;
			public long gemItemIndex {
				get { return _gemItemIndex; }
				set { base.has_field.set_field (1, true); _gemItemIndex = value; }
			}
			public bool HasGemItemIndex {
				get { return base.has_field.has_field (1); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					// Each case assigns through the setter, so if a tag appears more than once,
					// the last value read is the one kept.
					switch (tag) {
					case 0:
						this.itemIndex = base.deserialize.read_integer ();
						break;
					case 1:
						this.gemItemIndex = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.gemItemIndex, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// This class has three fields at tags 0 to 2. rid is the last one, and its bit index 2
			/// must stay below this count.
			/// </summary>
			private static int max_field_count = 3;

			private long _itemIndex;
			public long itemIndex {
				get { return _itemIndex; }
				set { base.has_field.set_field (0, true); _itemIndex = value; }
			}
			public bool HasItemIndex {
				get { return base.has_field.has_field (0); }
			}

			private long _gemItemId;
			public long gemItemId {
				get { return _gemItemId; }
				set { base.has_field.set_field (1, true); _gemItemId = value; }
			}
			public bool HasGemItemId {
				get { return base.has_field.has_field (1); }
			}

			private long _rid;
			public long rid {
				get { return _rid; }
				set { base.has_field.set_field (2, true); _rid = value; }
			}
			public bool HasRid {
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
						this.itemIndex = base.deserialize.read_integer ();
						break;
					case 1:
						this.gemItemId = base.deserialize.read_integer ();
						break;
					case 2:
						this.rid = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Example: a response with itemIndex = 5 and rid = 9 set, but gemItemId never touched,
			/// writes only tags 0 and 2. The reader then sees HasGemItemId as false and gemItemId
			/// as 0.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.itemIndex, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.gemItemId, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.rid, 2);
				}

				return base.serialize.close ();
			}
		}
	}
}
