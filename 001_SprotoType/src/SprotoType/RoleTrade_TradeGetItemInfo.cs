/*
 * Defines a call that asks for an entry by index and answers with one ItemInfo object. The request
 * writes its index as an integer under tag 0. The response writes its object with write_obj and
 * reads it back with read_obj<ItemInfo>. Both decode loops stop when read_tag returns -1 and skip
 * unknown tags. Each field is written only when its setter has raised the presence bit.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeGetItemInfo
	{
		public RoleTrade_TradeGetItemInfo()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 1;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private long _index;

			/// <summary>
			/// 索引
			/// </summary>
			public long index { 
				set {
					has_field.set_field (0, true);
					_index = value;
				}
				get {
					return _index;
				}
			}

			public bool HasIndex {
				get {
					return has_field.has_field (0);
				}
			}



			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ()))
				{
					switch (tag) {
					case 0:
							index = deserialize.read_integer ();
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
					serialize.write_integer (index, 0);
				}

				return serialize.close ();
			}
		}

		public class response : SprotoTypeBase
		{
			/// <summary>
			/// One field, so tag 0 is the only tag that is stored; any other tag is skipped during
			/// decode.
			/// </summary>
			private static int max_field_count = 1;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private ItemInfo _itemInfo;

			/// <summary>
			/// 物品信息
			/// </summary>
			public ItemInfo itemInfo { 
				set {
					has_field.set_field (0, true);
					_itemInfo = value;
				}
				get {
					return _itemInfo;
				}
			}

			public bool HasItemInfo {
				get {
					return has_field.has_field (0);
				}
			}



			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ()))
				{
					switch (tag) {
					case 0:
							// The nested object is decoded as a whole and stored through the
							// setter, which raises tag 0.
							itemInfo = deserialize.read_obj<ItemInfo> ();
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
					// The element type is inferred from the argument here, so no type parameter is
					// written out.
					serialize.write_obj (itemInfo, 0);
				}



				return serialize.close ();
			}
		}
	}
}
