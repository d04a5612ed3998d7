/*
 * Represents a four-field record of one string and three integers, converted to and from the
 * Sproto wire format. Slot and tag numbers are equal for every field. Buffer construction decodes
 * at once; otherwise callers assign properties and call encode, which writes only fields whose
 * has_field slot is set.
 */
namespace SprotoType
{
	using Sproto;
	/*
.NewGuildApplyListInfo {
	name 0 : string
	level 1 : integer
	trans 2 : integer
	rid 3 : integer
}
*/
	public class NewGuildApplyListInfo : SprotoTypeBase
	{
		private const int max_field_count = 4;
		public NewGuildApplyListInfo() : base(max_field_count)
		{
		}
		public NewGuildApplyListInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		protected override void decode()
		{
			int tag = -1;
			// Stops when read_tag returns -1 and skips any tag beyond 3.
			while(-1 != (tag = this.deserialize.read_tag()))
			{
				switch(tag)
				{
					case 0 :
						this.name = this.deserialize.read_string ();
						break;
					case 1 :
						this.level = this.deserialize.read_integer ();
						break;
					case 2 :
						this.trans = this.deserialize.read_integer ();
						break;
					case 3 :
						this.rid = this.deserialize.read_integer ();
						break;
					default :
						this.deserialize.read_unknow_data ();
						break;
				}
			}
			return ;
		}
		public override int encode(Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			// A record with only rid assigned encodes as a single field under tag 3. The other
			// three are omitted, not sent as defaults.
			if (this.has_field.has_field (0)) {
				this.serialize.write_string (this.name, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.level, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.trans, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_integer (this.rid, 3);
			}
			return this.serialize.close ();
		}
		private string _name;
		public string name
		{
			set
			{
				has_field.set_field(0, true);
				_name = value;
			}
			get
			{
				return this._name;
			}
		}
		/// <summary>
		/// Separates an absent name, which reads as null, from one that was set.
		/// </summary>
		public bool HasName
		{
			get
			{
				return has_field.has_field(0);
			}
		}
		private long _level;
		public long level
		{
			set
			{
				has_field.set_field(1, true);
				_level = value;
			}
			get
			{
				return this._level;
			}
		}
		public bool HasLevel
		{
			get
			{
				return has_field.has_field(1);
			}
		}
		private long _trans;
		public long trans
		{
			set
			{
				has_field.set_field(2, true);
				_trans = value;
			}
			get
			{
				return this._trans;
			}
		}
		public bool HasTrans
		{
			get
			{
				return has_field.has_field(2);
			}
		}
		private long _rid;
		public long rid
		{
			set
			{
				// The slot for rid is marked before the value is stored, like every setter here.
				has_field.set_field(3, true);
				_rid = value;
			}
			get
			{
				return this._rid;
			}
		}
		public bool HasRid
		{
			get
			{
				return has_field.has_field(3);
			}
		}
	}
}
