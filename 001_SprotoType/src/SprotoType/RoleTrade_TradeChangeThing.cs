/*
 * Carries a target rid together with two maps of RoleTradeUploadInfo entries keyed by long, one
 * for items and one for pets. On decode, read_map rebuilds each map and takes each key from a
 * delegate that returns the entry's own index field. On encode, the dictionaries are handed to
 * write_obj. As in the other messages, the setters raise presence bits and those bits gate every
 * write.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeChangeThing
	{
		public RoleTrade_TradeChangeThing()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 3;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private long _targetRid;

			/// <summary>
			/// 目标rid
			/// </summary>
			public long targetRid { 
				set {
					has_field.set_field (0, true);
					_targetRid = value;
				}
				get {
					return _targetRid;
				}
			}

			public bool HasTargetRid {
				get {
					return has_field.has_field (0);
				}
			}

			/// <summary>
			/// After a decode, each key in this map equals the index field of its value.
			/// </summary>
			private System.Collections.Generic.Dictionary<long, RoleTradeUploadInfo> _itemList;

			/// <summary>
			/// 物品列表
			/// </summary>
			public System.Collections.Generic.Dictionary<long, RoleTradeUploadInfo> itemList { 
				set {
					has_field.set_field (1, true);
					_itemList = value;
				}
				get {
					return _itemList;
				}
			}

			public bool HasItemList {
				get {
					return has_field.has_field (1);
				}
			}

			private System.Collections.Generic.Dictionary<long, RoleTradeUploadInfo> _petList;

			/// <summary>
			/// 宠物列表
			/// </summary>
			public System.Collections.Generic.Dictionary<long, RoleTradeUploadInfo> petList { 
				set {
					has_field.set_field (2, true);
					_petList = value;
				}
				get {
					return _petList;
				}
			}

			public bool HasPetList {
				get {
					return has_field.has_field (2);
				}
			}



			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ()))
				{
					switch (tag) {
					case 0:
							targetRid = deserialize.read_integer ();
						break;

					case 1:
							// The delegate chooses the key: an entry with index 7 is stored under
							// key 7, and an entry that arrived without its index tag is stored
							// under 0.
							itemList = deserialize.read_map<long,RoleTradeUploadInfo> ( delegate (RoleTradeUploadInfo v) { return v.index; } );
						break;

					case 2:
							// The pet map is keyed the same way as the item map, through the
							// entry's index.
							petList = deserialize.read_map<long,RoleTradeUploadInfo> ( delegate (RoleTradeUploadInfo v) { return v.index; } );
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
					serialize.write_integer (targetRid, 0);
				}

				if (has_field.has_field(1))
				{
					// The dictionary overload of write_obj is used here, while the response types
					// elsewhere use the list and single-object forms.
					serialize.write_obj<long,RoleTradeUploadInfo> (itemList, 1);
				}

				if (has_field.has_field(2))
				{
					serialize.write_obj<long,RoleTradeUploadInfo> (petList, 2);
				}

				return serialize.close ();
			}
		}
	}
}
