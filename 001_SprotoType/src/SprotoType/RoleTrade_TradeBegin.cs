/*
 * Defines a request-only message with a target rid under tag 0 and a target name under tag 1.
 * Setters raise presence bits, and encode writes the raised fields in tag order with write_integer
 * and write_string. decode reads them back through the setters and skips unknown tags.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeBegin
	{
		public RoleTrade_TradeBegin()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private long _targetRid;

			/// <summary>
			/// 目标id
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

			private string _targetName;

			/// <summary>
			/// 目标名字
			/// </summary>
			public string targetName { 
				set {
					// Assigning any string, even an empty one, marks tag 1 present.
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
							targetRid = deserialize.read_integer ();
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
					serialize.write_integer (targetRid, 0);
				}

				// The name is sent only when its bit is set, independent of whether a rid was set.
				if (has_field.has_field(1))
				{
					serialize.write_string (targetName, 1);
				}

				return serialize.close ();
			}
		}
	}
}
