/*
 * Describes one traded entry with five integer fields, tagged 0 to 4, and serves as the value type
 * of the item and pet maps in RoleTrade_TradeChangeThing. Each setter raises the presence bit of
 * its tag, and encode emits only the raised fields in tag order. decode feeds each tag it
 * recognises back through the setters and skips the rest.
 */
using Sproto;

namespace SprotoType
{
	/// <summary>
	/// 交易上传用的结构
	/// </summary>
	public class RoleTradeUploadInfo : SprotoTypeBase
	{
		private static int max_field_count = 5;
		public RoleTradeUploadInfo() : base(max_field_count) {}
		/// <summary>
		/// The buffer constructor decodes at once, so the fields and Has flags are set before the
		/// caller gets the object.
		/// </summary>
		public RoleTradeUploadInfo(byte[] buffer) : base(max_field_count, buffer) { decode (); }

		private long _id;

		/// <summary>
		/// 模板id
		/// </summary>
		public long id { 
			set {
				has_field.set_field (0, true);
				_id = value;
			}
			get {
				return _id;
			}
		}

		public bool HasId {
			get {
				return has_field.has_field (0);
			}
		}

		private long _count;

		/// <summary>
		/// 数量
		/// </summary>
		public long count { 
			set {
				has_field.set_field (1, true);
				_count = value;
			}
			get {
				return _count;
			}
		}

		public bool HasCount {
			get {
				return has_field.has_field (1);
			}
		}

		/// <summary>
		/// RoleTrade_TradeChangeThing uses this value as the map key when it reads these entries;
		/// an entry decoded without tag 2 has the default 0 as its key.
		/// </summary>
		private long _index;

		/// <summary>
		/// 索引
		/// </summary>
		public long index { 
			set {
				has_field.set_field (2, true);
				_index = value;
			}
			get {
				return _index;
			}
		}

		public bool HasIndex {
			get {
				return has_field.has_field (2);
			}
		}

		private long _level;

		/// <summary>
		/// 等级
		/// </summary>
		public long level { 
			set {
				has_field.set_field (3, true);
				_level = value;
			}
			get {
				return _level;
			}
		}

		public bool HasLevel {
			get {
				return has_field.has_field (3);
			}
		}

		private long _trans;

		/// <summary>
		/// 转数
		/// </summary>
		public long trans { 
			set {
				has_field.set_field (4, true);
				_trans = value;
			}
			get {
				return _trans;
			}
		}

		public bool HasTrans {
			get {
				return has_field.has_field (4);
			}
		}



		protected override void decode()
		{
			int tag = -1;
			while (-1 != (tag = deserialize.read_tag ()))
			{
				// Each case goes through the property setter, so every field that arrives also
				// gets its presence bit.
				switch (tag) {
				case 0:
						id = deserialize.read_integer ();
					break;

				case 1:
						count = deserialize.read_integer ();
					break;

				case 2:
						index = deserialize.read_integer ();
					break;

				case 3:
						level = deserialize.read_integer ();
					break;

				case 4:
						trans = deserialize.read_integer ();
					break;
					
					default:
						// Unknown tags are skipped and not stored, so they are lost on a
						// decode-then-encode round trip.
						deserialize.read_unknow_data ();
						break;
				}
			}
		}

		/// <summary>
		/// Fields whose Has flag is false are left out, so a decoder of this output sees them as
		/// absent, not as 0.
		/// </summary>
		public override int encode (SprotoStream stream)
		{
			serialize.open (stream);

			if (has_field.has_field(0))
			{
				serialize.write_integer (id, 0);
			}

			if (has_field.has_field(1))
			{
				serialize.write_integer (count, 1);
			}

			if (has_field.has_field(2))
			{
				serialize.write_integer (index, 2);
			}

			if (has_field.has_field(3))
			{
				serialize.write_integer (level, 3);
			}

			if (has_field.has_field(4))
			{
				serialize.write_integer (trans, 4);
			}

			return serialize.close ();
		}
	}
}
