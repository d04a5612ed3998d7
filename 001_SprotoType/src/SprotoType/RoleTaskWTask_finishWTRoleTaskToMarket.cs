/*
 * Defines the request and response messages for one call, each a SprotoTypeBase that keeps a
 * presence bit per field. A setter stores the value and raises the bit for its tag. encode writes
 * only the tags whose bits are raised. decode reads tags until read_tag returns -1 and routes each
 * one back through the same setters, so a decoded message reports the same Has flags as one built
 * by hand. The request carries a task index and two integer lists; the response carries a result
 * flag and a task index, under different tag numbers.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class RoleTaskWTask_finishWTRoleTaskToMarket
	{
		public RoleTaskWTask_finishWTRoleTaskToMarket()
		{
		}

		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Matches the three tags 0 to 2 that the setters below mark; the count is handed to
			/// the base constructor, with the buffer when there is one.
			/// </summary>
			private static int max_field_count = 3;
			public request() : base(max_field_count) {}
			/// <summary>
			/// Decoding runs inside the constructor, after the base constructor has taken the
			/// buffer, so the fields and Has flags are filled as soon as the object exists.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }

			private long _uniqueIndex;

			public long uniqueIndex { 
				set {
					// The bit is raised whatever the value, so an assigned 0 counts as present and
					// is encoded; an untouched field reads 0 with HasUniqueIndex false.
					has_field.set_field (0, true);
					_uniqueIndex = value;
				}
				get {
					return _uniqueIndex;
				}
			}

			public bool HasUniqueIndex {
				get {
					return has_field.has_field (0);
				}
			}

			private System.Collections.Generic.List<long> _petIndexList;

			/// <summary>
			/// 宠物索引列表
			/// </summary>
			public System.Collections.Generic.List<long> petIndexList { 
				set {
					// Assigning any list, even an empty one, marks tag 1 present; the setter keeps
					// the reference, and encode reads the property when it runs.
					has_field.set_field (1, true);
					_petIndexList = value;
				}
				get {
					return _petIndexList;
				}
			}

			public bool HasPetIndexList {
				get {
					return has_field.has_field (1);
				}
			}

			private System.Collections.Generic.List<long> _itemIndexList;

			/// <summary>
			/// 物品索引列表
			/// </summary>
			public System.Collections.Generic.List<long> itemIndexList { 
				set {
					has_field.set_field (2, true);
					_itemIndexList = value;
				}
				get {
					return _itemIndexList;
				}
			}

			public bool HasItemIndexList {
				get {
					return has_field.has_field (2);
				}
			}



			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ()))
				{
					// Fields may arrive in any order, because each one is dispatched by its tag
					// rather than by position.
					switch (tag) {
					case 0:
							uniqueIndex = deserialize.read_integer ();
						break;

					case 1:
							petIndexList = deserialize.read_integer_list ();
						break;

					case 2:
							itemIndexList = deserialize.read_integer_list ();
						break;
						
						default:
							// Tags this class does not know are consumed and dropped instead of
							// stopping the loop, so extra fields from a sender do not break
							// decoding.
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
					serialize.write_integer (uniqueIndex, 0);
				}

				if (has_field.has_field(1))
				{
					// The list goes through the same write_integer name as the scalar field; the
					// tag number keeps the two apart in the output.
					serialize.write_integer (petIndexList, 1);
				}

				if (has_field.has_field(2))
				{
					serialize.write_integer (itemIndexList, 2);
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

			/// <summary>
			/// The response uses tag 1 for uniqueIndex where the request uses tag 0, so a request
			/// buffer decoded as a response would put values in the wrong fields.
			/// </summary>
			private long _uniqueIndex;

			/// <summary>
			/// 任务索引
			/// </summary>
			public long uniqueIndex { 
				set {
					has_field.set_field (1, true);
					_uniqueIndex = value;
				}
				get {
					return _uniqueIndex;
				}
			}

			public bool HasUniqueIndex {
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
							isOK = deserialize.read_boolean ();
						break;

					case 1:
							uniqueIndex = deserialize.read_integer ();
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
					serialize.write_boolean (isOK, 0);
				}

				if (has_field.has_field(1))
				{
					serialize.write_integer (uniqueIndex, 1);
				}

				return serialize.close ();
			}
		}
	}
}
