/*
 * Represents a seven-field record mixing integers, a boolean and a string, converted to and from
 * the Sproto wire format. Slot and tag numbers match from 0 to 6. Buffer construction decodes
 * immediately; otherwise properties are assigned and encode writes the fields whose has_field slot
 * is marked, in ascending tag order.
 */
namespace SprotoType
{
	using Sproto;
	/*
.NewGuildMemberInfo {
	rid 0 : integer
	level 1 : integer
	trans 2 : integer
	guildJob 3 : integer
	isOnLine 4 : boolean
	name 5 : string
	activeDay 6 : integer
}
*/
	public class NewGuildMemberInfo : SprotoTypeBase
	{
		private const int max_field_count = 7;
		public NewGuildMemberInfo() : base(max_field_count)
		{
		}
		public NewGuildMemberInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		protected override void decode()
		{
			int tag = -1;
			// Reads until read_tag returns -1. A tag above 6 is skipped through read_unknow_data
			// instead of failing the decode.
			while(-1 != (tag = this.deserialize.read_tag()))
			{
				switch(tag)
				{
					case 0 :
						this.rid = this.deserialize.read_integer ();
						break;
					case 1 :
						this.level = this.deserialize.read_integer ();
						break;
					case 2 :
						this.trans = this.deserialize.read_integer ();
						break;
					case 3 :
						this.guildJob = this.deserialize.read_integer ();
						break;
					case 4 :
						// isOnLine is decoded through its setter, so receiving false still marks
						// slot 4 and makes HasIsOnLine return true.
						this.isOnLine = this.deserialize.read_boolean ();
						break;
					case 5 :
						this.name = this.deserialize.read_string ();
						break;
					case 6 :
						this.activeDay = this.deserialize.read_integer ();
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
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.rid, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.level, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.trans, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_integer (this.guildJob, 3);
			}
			if (this.has_field.has_field (4)) {
				// Presence, not the value, decides this write, so an isOnLine that was set to
				// false still emits tag 4.
				this.serialize.write_boolean (this.isOnLine, 4);
			}
			if (this.has_field.has_field (5)) {
				this.serialize.write_string (this.name, 5);
			}
			if (this.has_field.has_field (6)) {
				this.serialize.write_integer (this.activeDay, 6);
			}
			// Returns the int from close once all marked fields have been written.
			return this.serialize.close ();
		}
		private long _rid;
		public long rid
		{
			set
			{
				// Marks slot 0 before storing; nothing in this type clears the mark afterwards.
				has_field.set_field(0, true);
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
		private long _guildJob;
		public long guildJob
		{
			set
			{
				has_field.set_field(3, true);
				_guildJob = value;
			}
			get
			{
				return this._guildJob;
			}
		}
		public bool HasGuildJob
		{
			get
			{
				return has_field.has_field(3);
			}
		}
		private bool _isOnLine;
		public bool isOnLine
		{
			set
			{
				has_field.set_field(4, true);
				_isOnLine = value;
			}
			get
			{
				return this._isOnLine;
			}
		}
		/// <summary>
		/// Tells whether isOnLine was supplied, because an absent flag and an explicit false both
		/// read as false.
		/// </summary>
		public bool HasIsOnLine
		{
			get
			{
				return has_field.has_field(4);
			}
		}
		private string _name;
		public string name
		{
			set
			{
				has_field.set_field(5, true);
				_name = value;
			}
			get
			{
				return this._name;
			}
		}
		public bool HasName
		{
			get
			{
				return has_field.has_field(5);
			}
		}
		private long _activeDay;
		public long activeDay
		{
			set
			{
				// activeDay uses the last of the seven slots, 6, which matches its wire tag.
				has_field.set_field(6, true);
				_activeDay = value;
			}
			get
			{
				return this._activeDay;
			}
		}
		public bool HasActiveDay
		{
			get
			{
				return has_field.has_field(6);
			}
		}
	}
}
