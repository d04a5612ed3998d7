/*
 * Defines a request-only message that names a requester by name (tag 0, string) and rid (tag 1,
 * integer). Here the string comes first, so the rid sits under tag 1, unlike the single-rid
 * messages in this set. Setters raise the presence bits that gate encode, and decode assigns
 * through the setters and skips unknown tags.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeRequestGet
	{
		public RoleTrade_TradeRequestGet()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private string _requestName;

			/// <summary>
			/// 请求者名字
			/// </summary>
			public string requestName { 
				set {
					has_field.set_field (0, true);
					_requestName = value;
				}
				get {
					return _requestName;
				}
			}

			public bool HasRequestName {
				get {
					return has_field.has_field (0);
				}
			}

			private long _requestRid;

			/// <summary>
			/// 请求者rid
			/// </summary>
			public long requestRid { 
				set {
					has_field.set_field (1, true);
					_requestRid = value;
				}
				get {
					return _requestRid;
				}
			}

			public bool HasRequestRid {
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
							// The tag, not the field order in the buffer, decides that this value
							// becomes the name.
							requestName = deserialize.read_string ();
						break;

					case 1:
							requestRid = deserialize.read_integer ();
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
					serialize.write_string (requestName, 0);
				}

				if (has_field.has_field(1))
				{
					serialize.write_integer (requestRid, 1);
				}

				return serialize.close ();
			}
		}
	}
}
