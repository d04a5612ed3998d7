/*
 * Represents a six-field sproto entry: integers id, score, date, rid and uniqueIndex plus a string
 * name. Tags run 0 to 5 in declaration order, and the same index is used by the setter flag, the
 * decode case and the encode call. Keeping those three in step is what lets an encoded instance
 * decode back into the same fields.
 */
using UnityEngine;
namespace SprotoType{
	public class newRankGetInfo : Sproto.SprotoTypeBase {
		/// <summary>
		/// Passed to the base constructor to size the presence flags; six matches tags 0 to 5.
		/// </summary>
		static int max_field_count = 6;
		private long _id;
		public long id{
			get{ return this._id; }
			set{ has_field.set_field(0, true);
				this._id = value; }
		}
		public bool HasId{
			get{ return has_field.has_field(0); }
		}
		private long _score;
		public long score{
			get{ return this._score; }
			set{ has_field.set_field(1, true);
				this._score = value; }
		}
		public bool HasScore{
			get{ return has_field.has_field(1); }
		}
		private long _date;
		public long date{
			get{ return this._date; }
			set{ has_field.set_field(2, true);
				this._date = value; }
		}
		public bool HasDate{
			get{ return has_field.has_field(2); }
		}
		/// <summary>
		/// name is the only string here and sits at tag 3, between integer tags, so its reader and
		/// writer differ from those of its neighbours.
		/// </summary>
		private string _name;
		public string name{
			get{ return this._name; }
			set{ has_field.set_field(3, true);
				this._name = value; }
		}
		public bool HasName{
			get{ return has_field.has_field(3); }
		}
		private long _rid;
		public long rid{
			get{ return this._rid; }
			set{ has_field.set_field(4, true);
				this._rid = value; }
		}
		public bool HasRid{
			get{ return has_field.has_field(4); }
		}
		private long _uniqueIndex;
		public long uniqueIndex{
			get{ return this._uniqueIndex; }
			set{ has_field.set_field(5, true);
				this._uniqueIndex = value; }
		}
		public bool HasUniqueIndex{
			get{ return has_field.has_field(5); }
		}
		public newRankGetInfo() : base(max_field_count) {
		}
		public newRankGetInfo(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		/// <summary>
		/// Fields are set as their tags arrive, so the order the sender used does not change the
		/// result.
		/// </summary>
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.id = this.deserialize.read_integer ();
				break;
				case 1:
				this.score = this.deserialize.read_integer ();
				break;
				case 2:
				this.date = this.deserialize.read_integer ();
				break;
				case 3:
				this.name = this.deserialize.read_string ();
				break;
				case 4:
				this.rid = this.deserialize.read_integer ();
				break;
				case 5:
				this.uniqueIndex = this.deserialize.read_integer ();
				break;
				default:
				this.deserialize.read_unknow_data ();
				break;
				}
			}
		}
		/// <summary>
		/// Presence, not value, decides what is written: a score set to 0 is sent, a score never
		/// set is not.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream){
			this.serialize.open (stream);
			if(this.has_field.has_field(0)){
			this.serialize.write_integer (this.id, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_integer (this.score, 1);
			}
			if(this.has_field.has_field(2)){
			this.serialize.write_integer (this.date, 2);
			}
			if(this.has_field.has_field(3)){
			this.serialize.write_string (this.name, 3);
			}
			if(this.has_field.has_field(4)){
			this.serialize.write_integer (this.rid, 4);
			}
			if(this.has_field.has_field(5)){
			this.serialize.write_integer (this.uniqueIndex, 5);
			}
			return this.serialize.close ();
		}
	}
}
