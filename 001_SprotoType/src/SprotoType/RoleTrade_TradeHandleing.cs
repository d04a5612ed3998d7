/*
 * Defines a request-only message carrying a status number under tag 0 and a target player name
 * under tag 1. Setters raise presence bits, and encode writes only the raised fields. decode
 * dispatches on each tag and skips the others.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeHandleing
	{
		public RoleTrade_TradeHandleing()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			/// <summary>
			/// A plain long; the code defines no set of allowed status values.
			/// </summary>
			private long _stauts;

			/// <summary>
			/// 交易状态
			/// </summary>
			public long stauts { 
				set {
					has_field.set_field (0, true);
					_stauts = value;
				}
				get {
					return _stauts;
				}
			}

			public bool HasStauts {
				get {
					return has_field.has_field (0);
				}
			}

			private string _targetName;

			/// <summary>
			/// 目标玩家名字
			/// </summary>
			public string targetName { 
				set {
					has_field.set_field (1, true);
					_targetName = value;
				}
				get {
					return _targetName;
				}
			}

			public bool HasTargetName {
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
							stauts = deserialize.read_integer ();
						break;

					case 1:
							targetName = deserialize.read_string ();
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
					// The status is encoded with write_integer, so any long value passes through
					// unchanged.
					serialize.write_integer (stauts, 0);
				}

				if (has_field.has_field(1))
				{
					serialize.write_string (targetName, 1);
				}

				return serialize.close ();
			}
		}
	}
}
