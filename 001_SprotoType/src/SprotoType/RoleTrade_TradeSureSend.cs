/*
 * Defines a request-only message pairing a boolean sure under tag 0 with a target rid under tag 1.
 * It has the same sure field as RoleTrade_TradeSure, plus the rid. Each setter raises its tag's
 * presence bit, and encode writes only the raised tags, in order. decode assigns through the
 * setters and skips unknown tags.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeSureSend
	{
		public RoleTrade_TradeSureSend()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private bool _sure;

			/// <summary>
			/// 是否确认交易
			/// </summary>
			public bool sure { 
				set {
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

			private long _targetRid;

			/// <summary>
			/// 目标rid
			/// </summary>
			public long targetRid { 
				set {
					has_field.set_field (1, true);
					_targetRid = value;
				}
				get {
					return _targetRid;
				}
			}

			public bool HasTargetRid {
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
							sure = deserialize.read_boolean ();
						break;

					case 1:
							// Read through the setter, so HasTargetRid becomes true only when tag
							// 1 is present in the buffer.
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
					serialize.write_boolean (sure, 0);
				}

				if (has_field.has_field(1))
				{
					serialize.write_integer (targetRid, 1);
				}

				return serialize.close ();
			}
		}
	}
}
