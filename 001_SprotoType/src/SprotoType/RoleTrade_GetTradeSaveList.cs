/*
 * Carries a call with an empty request and a response holding two lists of stored entries, one of
 * ItemInfo and one of PetInfo objects. The request has no fields, so its encode opens and closes
 * the stream with nothing in between, and its decode only skips any tags it meets. The response
 * raises presence bits in its setters, writes each raised list with write_obj under tags 0 and 1,
 * and reads them back with read_obj_list.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class RoleTrade_GetTradeSaveList
	{
		public RoleTrade_GetTradeSaveList()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// No fields at all; the request is still encoded as a message, just one with no tags.
			/// </summary>
			private static int max_field_count = 0;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }



			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ()))
				{
					// With no case labels, every incoming tag goes to the skip branch.
					switch (tag) {
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode (SprotoStream stream)
			{
				serialize.open (stream);



				return serialize.close ();
			}
		}

		public class response : SprotoTypeBase
		{
			private static int max_field_count = 2;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private System.Collections.Generic.List<ItemInfo> _itemSaveList;

			/// <summary>
			/// 物品存储列表
			/// </summary>
			public System.Collections.Generic.List<ItemInfo> itemSaveList { 
				set {
					has_field.set_field (0, true);
					_itemSaveList = value;
				}
				get {
					return _itemSaveList;
				}
			}

			public bool HasItemSaveList {
				get {
					return has_field.has_field (0);
				}
			}

			private System.Collections.Generic.List<PetInfo> _petSaveList;

			/// <summary>
			/// 宠物存储列表
			/// </summary>
			public System.Collections.Generic.List<PetInfo> petSaveList { 
				set {
					has_field.set_field (1, true);
					_petSaveList = value;
				}
				get {
					return _petSaveList;
				}
			}

			public bool HasPetSaveList {
				get {
					return has_field.has_field (1);
				}
			}



			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ()))
				{
					switch (tag) {
					case 0:
							// The whole list is rebuilt from the buffer and assigned through the
							// setter, which raises tag 0.
							itemSaveList = deserialize.read_obj_list<ItemInfo> ();
						break;

					case 1:
							petSaveList = deserialize.read_obj_list<PetInfo> ();
						break;
						
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode (SprotoStream stream)
			{
				serialize.open (stream);

				if (has_field.has_field(0))
				{
					// Written only when the setter has run; an unassigned list is left out rather
					// than sent empty.
					serialize.write_obj<ItemInfo> (itemSaveList, 0);
				}

				if (has_field.has_field(1))
				{
					serialize.write_obj<PetInfo> (petSaveList, 1);
				}

				return serialize.close ();
			}
		}
	}
}
