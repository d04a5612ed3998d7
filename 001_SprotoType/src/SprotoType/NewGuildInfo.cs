/*
 * Represents an eight-field record of strings and integers in the Sproto wire format, with slots
 * and tags both running 0 to 7. Callers either decode a received buffer through the byte[]
 * constructor, or assign properties and call encode. Setters mark presence in the inherited
 * has_field set, decode assigns through those setters, and encode checks the marks. The three
 * parts stay consistent only while each field uses the same slot number in all of them.
 */
namespace SprotoType
{
	using Sproto;
	/*
.NewGuildInfo {
	guildName 0 : string
	guildFame 1 : integer
	guildMemberCount 2 : integer
	guildMaxMember 3 : integer
	guildLeaderName 4 : string
	guildDiyIcon 5 : string
	guildId 6 : integer
	guildDeclar 7 : string
}
*/
	public class NewGuildInfo : SprotoTypeBase
	{
		/// <summary>
		/// Eight slots, one per field. Adding a field means raising this and giving the new field
		/// its own slot in its setter, its Has property and encode.
		/// </summary>
		private const int max_field_count = 8;
		public NewGuildInfo() : base(max_field_count)
		{
		}
		public NewGuildInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		protected override void decode()
		{
			int tag = -1;
			// Each recognized tag is routed to its property setter. Unrecognized tags are consumed
			// by read_unknow_data so the remaining fields still decode.
			while(-1 != (tag = this.deserialize.read_tag()))
			{
				switch(tag)
				{
					case 0 :
						this.guildName = this.deserialize.read_string ();
						break;
					case 1 :
						this.guildFame = this.deserialize.read_integer ();
						break;
					case 2 :
						this.guildMemberCount = this.deserialize.read_integer ();
						break;
					case 3 :
						this.guildMaxMember = this.deserialize.read_integer ();
						break;
					case 4 :
						this.guildLeaderName = this.deserialize.read_string ();
						break;
					case 5 :
						this.guildDiyIcon = this.deserialize.read_string ();
						break;
					case 6 :
						this.guildId = this.deserialize.read_integer ();
						break;
					case 7 :
						this.guildDeclar = this.deserialize.read_string ();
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
			// Only marked fields are written. For example, a record with guildName and guildId set
			// produces tags 0 and 6 and nothing else.
			if (this.has_field.has_field (0)) {
				this.serialize.write_string (this.guildName, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.guildFame, 1);
			}
			// guildMemberCount and guildMaxMember travel as separate integers; nothing here checks
			// one against the other.
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.guildMemberCount, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_integer (this.guildMaxMember, 3);
			}
			if (this.has_field.has_field (4)) {
				this.serialize.write_string (this.guildLeaderName, 4);
			}
			if (this.has_field.has_field (5)) {
				this.serialize.write_string (this.guildDiyIcon, 5);
			}
			if (this.has_field.has_field (6)) {
				this.serialize.write_integer (this.guildId, 6);
			}
			if (this.has_field.has_field (7)) {
				this.serialize.write_string (this.guildDeclar, 7);
			}
			// Returns the int that close reports after the last field is written.
			return this.serialize.close ();
		}
		private string _guildName;
		public string guildName
		{
			set
			{
				// Setting marks the slot first, so an empty string still counts as present.
				has_field.set_field(0, true);
				_guildName = value;
			}
			get
			{
				return this._guildName;
			}
		}
		public bool HasGuildName
		{
			get
			{
				return has_field.has_field(0);
			}
		}
		private long _guildFame;
		public long guildFame
		{
			set
			{
				has_field.set_field(1, true);
				_guildFame = value;
			}
			get
			{
				return this._guildFame;
			}
		}
		public bool HasGuildFame
		{
			get
			{
				return has_field.has_field(1);
			}
		}
		private long _guildMemberCount;
		public long guildMemberCount
		{
			set
			{
				has_field.set_field(2, true);
				_guildMemberCount = value;
			}
			get
			{
				return this._guildMemberCount;
			}
		}
		/// <summary>
		/// False means tag 2 was neither decoded nor assigned, so the 0 that guildMemberCount
		/// returns is not a real count.
		/// </summary>
		public bool HasGuildMemberCount
		{
			get
			{
				return has_field.has_field(2);
			}
		}
		private long _guildMaxMember;
		public long guildMaxMember
		{
			set
			{
				has_field.set_field(3, true);
				_guildMaxMember = value;
			}
			get
			{
				return this._guildMaxMember;
			}
		}
		public bool HasGuildMaxMember
		{
			get
			{
				return has_field.has_field(3);
			}
		}
		private string _guildLeaderName;
		public string guildLeaderName
		{
			set
			{
				has_field.set_field(4, true);
				_guildLeaderName = value;
			}
			get
			{
				return this._guildLeaderName;
			}
		}
		public bool HasGuildLeaderName
		{
			get
			{
				return has_field.has_field(4);
			}
		}
		private string _guildDiyIcon;
		public string guildDiyIcon
		{
			set
			{
				has_field.set_field(5, true);
				_guildDiyIcon = value;
			}
			get
			{
				return this._guildDiyIcon;
			}
		}
		public bool HasGuildDiyIcon
		{
			get
			{
				return has_field.has_field(5);
			}
		}
		private long _guildId;
		public long guildId
		{
			set
			{
				has_field.set_field(6, true);
				_guildId = value;
			}
			get
			{
				return this._guildId;
			}
		}
		public bool HasGuildId
		{
			get
			{
				return has_field.has_field(6);
			}
		}
		private string _guildDeclar;
		public string guildDeclar
		{
			set
			{
				// Final slot, 7, shared with the wire tag of the same number.
				has_field.set_field(7, true);
				_guildDeclar = value;
			}
			get
			{
				return this._guildDeclar;
			}
		}
		public bool HasGuildDeclar
		{
			get
			{
				return has_field.has_field(7);
			}
		}
	}
}
