/*
 * Defines a request-only message with one boolean, sure. encode writes it under tag 0 with
 * write_boolean when it has been set, and decode reads it back with read_boolean.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeSure
	{
		public RoleTrade_TradeSure()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 1;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private bool _sure;

			/// <summary>
			/// 是否确认交易
			/// </summary>
			public bool sure { 
				set {
					// Presence is tracked apart from the value, so an assigned false is sent and
					// decodes with HasSure true.
					has_field.set_field (0, true);
					_sure = value;
				}
				get {
					return _sure;
				}
			}

			public bool HasSure {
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
							sure = deserialize.read_boolean ();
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
					serialize.write_boolean (sure, 0);
				}

				return serialize.close ();
			}
		}
	}
}
