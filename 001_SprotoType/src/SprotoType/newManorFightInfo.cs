/*
 * Holds a five-field sproto record: guildId, roleNum and fame as integers and guildName and name
 * as strings, at tags 0 to 4. Setters flag presence, the buffer constructor decodes straight away,
 * and encode writes only flagged tags, returning the value from serialize.close.
 */
using UnityEngine;
namespace SprotoType{
	public class newManorFightInfo : Sproto.SprotoTypeBase {
		static int max_field_count = 5;
		private long _guildId;
		public long guildId{
			get{ return this._guildId; }
			set{ has_field.set_field(0, true);
				this._guildId = value; }
		}
		public bool HasGuildId{
			get{ return has_field.has_field(0); }
		}
		private string _guildName;
		public string guildName{
			get{ return this._guildName; }
			set{ has_field.set_field(1, true);
				this._guildName = value; }
		}
		public bool HasGuildName{
			get{ return has_field.has_field(1); }
		}
		/// <summary>
		/// name is separate from guildName, with its own tag 2 and flag, so one can be sent without
		/// the other.
		/// </summary>
		private string _name;
		public string name{
			get{ return this._name; }
			set{ has_field.set_field(2, true);
				this._name = value; }
		}
		public bool HasName{
			get{ return has_field.has_field(2); }
		}
		private long _roleNum;
		public long roleNum{
			get{ return this._roleNum; }
			set{ has_field.set_field(3, true);
				this._roleNum = value; }
		}
		public bool HasRoleNum{
			get{ return has_field.has_field(3); }
		}
		private long _fame;
		public long fame{
			get{ return this._fame; }
			set{ has_field.set_field(4, true);
				this._fame = value; }
		}
		public bool HasFame{
			get{ return has_field.has_field(4); }
		}
		public newManorFightInfo() : base(max_field_count) {
		}
		public newManorFightInfo(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			// read_tag drives the loop; each known tag is consumed by the reader matching its
			// type, and -1 ends decoding.
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.guildId = this.deserialize.read_integer ();
				break;
				case 1:
				this.guildName = this.deserialize.read_string ();
				break;
				case 2:
				this.name = this.deserialize.read_string ();
				break;
				case 3:
				this.roleNum = this.deserialize.read_integer ();
				break;
				case 4:
				this.fame = this.deserialize.read_integer ();
				break;
				// Any other tag, such as 5 from a longer schema, is passed to read_unknow_data and
				// dropped, leaving the five known fields unaffected.
				default:
				this.deserialize.read_unknow_data ();
				break;
				}
			}
		}
		/// <summary>
		/// For an instance where only guildId and fame were set, the writes for tags 0 and 4 run
		/// and tags 1 to 3 are skipped.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream){
			this.serialize.open (stream);
			if(this.has_field.has_field(0)){
			this.serialize.write_integer (this.guildId, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_string (this.guildName, 1);
			}
			if(this.has_field.has_field(2)){
			this.serialize.write_string (this.name, 2);
			}
			if(this.has_field.has_field(3)){
			this.serialize.write_integer (this.roleNum, 3);
			}
			if(this.has_field.has_field(4)){
			this.serialize.write_integer (this.fame, 4);
			}
			return this.serialize.close ();
		}
	}
}
