/*
 * Defines the request and response for one call. The request names an entry by a type and an
 * index, and the response returns a result flag with an index. Both classes are SprotoTypeBase
 * messages with two tags each. Setters raise presence bits, encode writes only the raised tags,
 * and decode loops until read_tag returns -1, assigning through the setters so the Has flags match
 * what arrived.
 */
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// Holds no state of its own; it only groups the nested request and response types.
	/// </summary>
	public class RoleTrade_GetTradeSaveItemPet
	{
		public RoleTrade_GetTradeSaveItemPet()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			/// <summary>
			/// Stored as a plain long; the code places no range or set of allowed values on it.
			/// </summary>
			private long _type;

			public long type { 
				set {
					has_field.set_field (0, true);
					_type = value;
				}
				get {
					return _type;
				}
			}

			public bool HasType {
				get {
					return has_field.has_field (0);
				}
			}

			private long _index;
			/// <summary>
			/// 索引
			/// </summary>
			public long index { 
				set {
					has_field.set_field (1, true);
					_index = value;
				}
				get {
					return _index;
				}
			}

			public bool HasIndex {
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
							type = deserialize.read_integer ();
						break;

					case 1:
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
					serialize.write_integer (type, 0);
				}

				if (has_field.has_field(1))
				{
					serialize.write_integer (index, 1);
				}

				return serialize.close ();
			}
		}

		public class response : SprotoTypeBase
		{
			private static int max_field_count = 2;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private bool _isOK;

			/// <summary>
			/// 返回结果
			/// </summary>
			public bool isOK { 
				set {
					has_field.set_field (0, true);
					_isOK = value;
				}
				get {
					return _isOK;
				}
			}

			public bool HasIsOK {
				get {
					return has_field.has_field (0);
				}
			}

			private long _index;
			/// <summary>
			/// 索引
			/// </summary>
			public long index { 
				set {
					has_field.set_field (1, true);
					_index = value;
				}
				get {
					return _index;
				}
			}

			public bool HasIndex {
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
							// When tag 0 is absent, isOK stays false and HasIsOK is false, which
							// tells a missing result apart from an explicit false.
							isOK = deserialize.read_boolean ();
						break;

					case 1:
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
					// An assigned false is still written, because this check looks at the presence
					// bit, not the value.
					serialize.write_boolean (isOK, 0);
				}

				if (has_field.has_field(1))
				{
					serialize.write_integer (index, 1);
				}

				return serialize.close ();
			}
		}
	}
}
