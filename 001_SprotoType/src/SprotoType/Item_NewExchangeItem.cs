/*
 * Defines the Item_NewExchangeItem request and response as Sproto messages. The request carries an
 * ID plus three object lists: itemIndexList, petIndexList and useAddRateInfo. The last of these
 * holds the nested UseAddRateInfo type, which is its own Sproto struct with its own itemId and
 * itemNum presence flags. Each present list is written as one field with write_obj and rebuilt
 * with read_obj_list, so the element types are handled as nested Sproto objects. The response
 * holds a single result integer.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Item_NewExchangeItem {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 4;

			/// <summary>
			/// Nested struct used as the element type of useAddRateInfo; its tags 0 and 1 are
			/// numbered independently of the enclosing request.
			/// </summary>
			public class UseAddRateInfo : Sproto.SprotoTypeBase {
				/// <summary>
				/// Inside UseAddRateInfo this value of 2 is the one used, not the enclosing
				/// request's 4, because the nearer declaration wins.
				/// </summary>
				private static int max_field_count = 2;

				private long _itemId;
				public long itemId {
					get { return _itemId; }
					set { base.has_field.set_field (0, true); _itemId = value; }
				}
				public bool HasItemId {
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

				public UseAddRateInfo () : base(max_field_count) {}

				/// <summary>
				/// Used when a UseAddRateInfo is built from raw bytes; decode then fills its fields
				/// and presence flags.
				/// </summary>
				public UseAddRateInfo (byte[] data) : base(max_field_count, data) {
					this.decode ();
				}

				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = base.deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.itemId = base.deserialize.read_integer ();
							break;
						case 1:
							this.itemNum = base.deserialize.read_integer ();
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
						base.serialize.write_integer (this.itemId, 0);
					}

					if (base.has_field.has_field (1)) {
						base.serialize.write_integer (this.itemNum, 1);
					}

					return base.serialize.close ();
				}
			}

			private long _ID;
			public long ID {
				get { return _ID; }
				set { base.has_field.set_field (0, true); _ID = value; }
			}
			public bool HasID {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// Assigning any list, including an empty one, flags tag 1, so an empty list is still
			/// sent.
			/// </summary>
			private List<itemIndexListInfo> _itemIndexList;
			public List<itemIndexListInfo> itemIndexList {
				get { return _itemIndexList; }
				set { base.has_field.set_field (1, true); _itemIndexList = value; }
			}
			public bool HasItemIndexList {
				get { return base.has_field.has_field (1); }
			}

			private List<petIndexListInfo> _petIndexList;
			public List<petIndexListInfo> petIndexList {
				get { return _petIndexList; }
				set { base.has_field.set_field (2, true); _petIndexList = value; }
			}
			public bool HasPetIndexList {
				get { return base.has_field.has_field (2); }
			}

			/// <summary>
			/// Holds the nested UseAddRateInfo entries under tag 3.
			/// </summary>
			private List<UseAddRateInfo> _useAddRateInfo;
			public List<UseAddRateInfo> useAddRateInfo {
				get { return _useAddRateInfo; }
				set { base.has_field.set_field (3, true); _useAddRateInfo = value; }
			}
			public bool HasUseAddRateInfo {
				get { return base.has_field.has_field (3); }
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
						// Each list is decoded whole from one tag; a repeated tag 1 replaces the
						// previous list rather than appending to it.
						this.itemIndexList = base.deserialize.read_obj_list<itemIndexListInfo> ();
						break;
					case 2:
						this.petIndexList = base.deserialize.read_obj_list<petIndexListInfo> ();
						break;
					case 3:
						this.useAddRateInfo = base.deserialize.read_obj_list<UseAddRateInfo> ();
						break;
					default:
						// Unknown tags are consumed so the loop can go on to the next tag.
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
					// The list goes out as one field; presence is decided by the flag, not by
					// whether the list has elements.
					base.serialize.write_obj (this.itemIndexList, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_obj (this.petIndexList, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_obj (this.useAddRateInfo, 3);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			/// <summary>
			/// This is the response's only field, so a response with no result set encodes no
			/// fields at all.
			/// </summary>
			private long _result;
			public long result {
				get { return _result; }
				set { base.has_field.set_field (0, true); _result = value; }
			}
			public bool HasResult {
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
						this.result = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.result, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
