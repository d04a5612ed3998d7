/*
 * Defines a call that asks for an entry by index and answers with one PetInfo object. It has the
 * same shape as the item lookup: an integer index under tag 0 in the request, and a nested object
 * under tag 0 in the response. That object is written with write_obj and read with
 * read_obj<PetInfo>. Presence bits raised by the setters decide which fields encode writes.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeGetPetInfo
	{
		public RoleTrade_TradeGetPetInfo()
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
					// An assigned 0 still raises the bit, so index 0 is sent, while an unset index
					// is left out.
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
			private static int max_field_count = 1;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private PetInfo _petInfo;

			/// <summary>
			/// 宠物信息
			/// </summary>
			public PetInfo petInfo { 
				set {
					has_field.set_field (0, true);
					_petInfo = value;
				}
				get {
					return _petInfo;
				}
			}

			public bool HasPetInfo {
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
							// The nested PetInfo is read whole and assigned through the setter, so
							// HasPetInfo is true after a decode that saw tag 0.
							petInfo = deserialize.read_obj<PetInfo> ();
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
					// Skipped when petInfo was never assigned, so the encoded response is then
					// empty.
					serialize.write_obj (petInfo, 0);
				}



				return serialize.close ();
			}
		}
	}
}
