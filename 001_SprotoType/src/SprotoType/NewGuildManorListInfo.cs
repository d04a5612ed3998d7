/*
 * Represents an eight-field record of integers and strings, converted to and from the Sproto wire
 * format with matching slot and tag numbers 0 to 7. Construction from bytes decodes immediately.
 * Otherwise the caller assigns properties, each of which marks its slot in the inherited has_field
 * set, and encode serializes only the marked ones in tag order.
 */
namespace SprotoType
{
	using Sproto;
	/*
.NewGuildManorListInfo {
	manorId 0 : integer
	mode 1 : integer
	holdTime 2 : integer
	leaderName 3 : string
	fmName 4 : string
	leaderImageId 5 : integer
	leaderRideImageId 6 : integer
	nextFightTime 7 : integer
}
*/
	public class NewGuildManorListInfo : SprotoTypeBase
	{
		private const int max_field_count = 8;
		public NewGuildManorListInfo() : base(max_field_count)
		{
		}
		public NewGuildManorListInfo(byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		protected override void decode()
		{
			int tag = -1;
			// read_tag yields -1 after the last field. Values under unknown tags are skipped, so a
			// buffer from a wider schema still decodes its known fields.
			while(-1 != (tag = this.deserialize.read_tag()))
			{
				switch(tag)
				{
					// Integer fields arrive as long via read_integer, the type every integer
					// property here uses.
					case 0 :
						this.manorId = this.deserialize.read_integer ();
						break;
					case 1 :
						this.mode = this.deserialize.read_integer ();
						break;
					case 2 :
						this.holdTime = this.deserialize.read_integer ();
						break;
					case 3 :
						this.leaderName = this.deserialize.read_string ();
						break;
					case 4 :
						this.fmName = this.deserialize.read_string ();
						break;
					case 5 :
						this.leaderImageId = this.deserialize.read_integer ();
						break;
					case 6 :
						this.leaderRideImageId = this.deserialize.read_integer ();
						break;
					case 7 :
						this.nextFightTime = this.deserialize.read_integer ();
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
			// A field explicitly set to 0, such as mode = 0, is still marked and therefore still
			// encoded; only fields never assigned are left out.
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.manorId, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.mode, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.holdTime, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_string (this.leaderName, 3);
			}
			if (this.has_field.has_field (4)) {
				this.serialize.write_string (this.fmName, 4);
			}
			if (this.has_field.has_field (5)) {
				this.serialize.write_integer (this.leaderImageId, 5);
			}
			if (this.has_field.has_field (6)) {
				this.serialize.write_integer (this.leaderRideImageId, 6);
			}
			// nextFightTime is written under tag 7 after the other seven, keeping the output in
			// ascending tag order.
			if (this.has_field.has_field (7)) {
				this.serialize.write_integer (this.nextFightTime, 7);
			}
			// close ends the write session started by open, and its int result is returned to the
			// caller.
			return this.serialize.close ();
		}
		private long _manorId;
		public long manorId
		{
			set
			{
				// Presence is set before the value is stored, as with every setter in this type.
				has_field.set_field(0, true);
				_manorId = value;
			}
			get
			{
				return this._manorId;
			}
		}
		public bool HasManorId
		{
			get
			{
				return has_field.has_field(0);
			}
		}
		private long _mode;
		public long mode
		{
			set
			{
				has_field.set_field(1, true);
				_mode = value;
			}
			get
			{
				return this._mode;
			}
		}
		/// <summary>
		/// Lets callers tell an absent mode from a mode of 0, since both read back as 0.
		/// </summary>
		public bool HasMode
		{
			get
			{
				return has_field.has_field(1);
			}
		}
		private long _holdTime;
		public long holdTime
		{
			set
			{
				has_field.set_field(2, true);
				_holdTime = value;
			}
			get
			{
				return this._holdTime;
			}
		}
		public bool HasHoldTime
		{
			get
			{
				return has_field.has_field(2);
			}
		}
		private string _leaderName;
		public string leaderName
		{
			set
			{
				has_field.set_field(3, true);
				_leaderName = value;
			}
			get
			{
				return this._leaderName;
			}
		}
		public bool HasLeaderName
		{
			get
			{
				return has_field.has_field(3);
			}
		}
		private string _fmName;
		public string fmName
		{
			// fmName is one of the two string fields; assigning it, even an empty string, marks
			// slot 4.
			set
			{
				has_field.set_field(4, true);
				_fmName = value;
			}
			get
			{
				return this._fmName;
			}
		}
		public bool HasFmName
		{
			get
			{
				return has_field.has_field(4);
			}
		}
		private long _leaderImageId;
		public long leaderImageId
		{
			set
			{
				has_field.set_field(5, true);
				_leaderImageId = value;
			}
			get
			{
				return this._leaderImageId;
			}
		}
		public bool HasLeaderImageId
		{
			get
			{
				return has_field.has_field(5);
			}
		}
		private long _leaderRideImageId;
		public long leaderRideImageId
		{
			set
			{
				has_field.set_field(6, true);
				_leaderRideImageId = value;
			}
			get
			{
				return this._leaderRideImageId;
			}
		}
		public bool HasLeaderRideImageId
		{
			get
			{
				return has_field.has_field(6);
			}
		}
		private long _nextFightTime;
		public long nextFightTime
		{
			set
			{
				has_field.set_field(7, true);
				_nextFightTime = value;
			}
			get
			{
				return this._nextFightTime;
			}
		}
		public bool HasNextFightTime
		{
			get
			{
				return has_field.has_field(7);
			}
		}
	}
}
