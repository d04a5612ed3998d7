/*
 * Defines a request-only message with a single field, a target rid. encode writes it as an integer
 * under tag 0 when its presence bit is set, and decode reads it back through the setter.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeRequest
	{
		public RoleTrade_TradeRequest()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 1;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private long _targetRid;

			/// <summary>
			/// 目标rid
			/// </summary>
			public long targetRid { 
				set {
					// Setting 0 still raises the bit, so an explicit 0 is sent while an unset
					// field is left out.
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



			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ()))
				{
					switch (tag) {
					case 0:
							targetRid = deserialize.read_integer ();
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

				return serialize.close ();
			}
		}
	}
}
