/*
 * Defines a request-only message with a boolean result under tag 0 and a target rid under tag 1.
 * encode writes each field only after its setter has raised the bit. decode loops until read_tag
 * returns -1 and assigns through the setters.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeResponse
	{
		public RoleTrade_TradeResponse()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private bool _result;

			/// <summary>
			/// 请求结果
			/// </summary>
			public bool result { 
				set {
					has_field.set_field (0, true);
					// An assigned false is still sent, because presence is tracked apart from the
					// value.
					_result = value;
				}
				get {
					return _result;
				}
			}

			public bool HasResult {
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
							// A message without tag 0 leaves result false and HasResult false.
							result = deserialize.read_boolean ();
						break;

					case 1:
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
					serialize.write_boolean (result, 0);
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
