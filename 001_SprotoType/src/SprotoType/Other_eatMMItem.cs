/*
 * Builds a request that lists item indexes along with a petIndex and an eatType, and a response
 * with an isOK flag, all as Sproto messages. Each list entry is a nested mmitemIndex message with
 * its own has_field table; the list is decoded by read_obj_list and encoded by write_obj at the
 * outer tag 0. Setters flag fields, encode writes only flagged ones, and the byte[] constructors
 * decode at once.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Other_eatMMItem {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

			/// <summary>
			/// Nested message for one list entry; its field 0 belongs to its own has_field,
			/// separate from field 0 of the enclosing request.
			/// </summary>
			public class mmitemIndex : Sproto.SprotoTypeBase {
				private static int max_field_count = 1;

				private long _itemIndex;
				public long itemIndex {
					get { return _itemIndex; }
					// An entry whose itemIndex was never assigned encodes as an empty object, and
					// it decodes with HasItemIndex false and itemIndex 0.
					set { base.has_field.set_field (0, true); _itemIndex = value; }
				}
				public bool HasItemIndex {
					get { return base.has_field.has_field (0); }
				}

				public mmitemIndex () : base(max_field_count) {}

				public mmitemIndex (byte[] data) : base(max_field_count, data) {
					this.decode ();
				}

				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = base.deserialize.read_tag ())) {
						switch (tag) {
						case 0:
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
						base.serialize.write_integer (this.itemIndex, 0);
					}

					return base.serialize.close ();
				}
			}

			private List<mmitemIndex> _itemIndexList;
			public List<mmitemIndex> itemIndexList {
				get { return _itemIndexList; }
				// Field 0 of the request is the list, not an item index; the nested entries carry
				// the indexes.
				set { base.has_field.set_field (0, true); _itemIndexList = value; }
			}
			public bool HasItemIndexList {
				get { return base.has_field.has_field (0); }
			}

			private long _petIndex;
			public long petIndex {
				get { return _petIndex; }
				set { base.has_field.set_field (1, true); _petIndex = value; }
			}
			public bool HasPetIndex {
				get { return base.has_field.has_field (1); }
			}

			private long _eatType;
			public long eatType {
				get { return _eatType; }
				set { base.has_field.set_field (2, true); _eatType = value; }
			}
			public bool HasEatType {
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
						// Tag 0 holds the entry list, read with mmitemIndex as the element type to
						// match what encode writes at the same tag.
						this.itemIndexList = base.deserialize.read_obj_list<mmitemIndex> ();
						break;
					case 1:
						this.petIndex = base.deserialize.read_integer ();
						break;
					case 2:
						this.eatType = base.deserialize.read_integer ();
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
					base.serialize.write_obj (this.itemIndexList, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.petIndex, 1);
				}

				// Example: with itemIndexList holding two entries and eatType set to 1 but
				// petIndex unset, tags 0 and 2 are written and tag 1 is skipped.
				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.eatType, 2);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				// False is flagged just as true is, so a failure result is still encoded under tag
				// 0.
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

				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.isOK, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
