/*
 * Wraps a five-field sproto message: integers petId, date and eatTime, a string extra, and a list
 * of integers stoneList. Each setter flags its tag from 0 to 4; decode dispatches on tag number to
 * the matching reader and encode writes the flagged fields in tag order. Because decode assigns
 * through the setters, a decoded instance reports Has for exactly the tags it received.
 */
using UnityEngine;
namespace SprotoType{
	public class mmBoxInfo : Sproto.SprotoTypeBase {
		static int max_field_count = 5;
		private long _petId;
		public long petId{
			get{ return this._petId; }
			set{ has_field.set_field(0, true);
				this._petId = value; }
		}
		public bool HasPetId{
			get{ return has_field.has_field(0); }
		}
		private long _date;
		public long date{
			get{ return this._date; }
			set{ has_field.set_field(1, true);
				this._date = value; }
		}
		public bool HasDate{
			get{ return has_field.has_field(1); }
		}
		private string _extra;
		public string extra{
			get{ return this._extra; }
			set{ has_field.set_field(2, true);
				this._extra = value; }
		}
		public bool HasExtra{
			get{ return has_field.has_field(2); }
		}
		private System.Collections.Generic.List<long> _stoneList;
		/// <summary>
		/// The getter hands out the stored list itself, so adding to it after assignment changes
		/// what encode writes without touching the flag.
		/// </summary>
		public System.Collections.Generic.List<long> stoneList{
			get{ return this._stoneList; }
			set{ has_field.set_field(3, true);
				this._stoneList = value; }
		}
		public bool HasStoneList{
			get{ return has_field.has_field(3); }
		}
		private long _eatTime;
		public long eatTime{
			get{ return this._eatTime; }
			set{ has_field.set_field(4, true);
				this._eatTime = value; }
		}
		public bool HasEatTime{
			get{ return has_field.has_field(4); }
		}
		public mmBoxInfo() : base(max_field_count) {
		}
		public mmBoxInfo(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.petId = this.deserialize.read_integer ();
				break;
				case 1:
				this.date = this.deserialize.read_integer ();
				break;
				case 2:
				this.extra = this.deserialize.read_string ();
				break;
				case 3:
				// The whole list arrives as one tagged field, decoded by read_integer_list rather
				// than one tag per element.
				this.stoneList = this.deserialize.read_integer_list ();
				break;
				case 4:
				this.eatTime = this.deserialize.read_integer ();
				break;
				default:
				this.deserialize.read_unknow_data ();
				break;
				}
			}
		}
		public override int encode(Sproto.SprotoStream stream){
			this.serialize.open (stream);
			if(this.has_field.has_field(0)){
			this.serialize.write_integer (this.petId, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_integer (this.date, 1);
			}
			if(this.has_field.has_field(2)){
			this.serialize.write_string (this.extra, 2);
			}
			if(this.has_field.has_field(3)){
			// write_integer receives the list itself here, paired with read_integer_list in decode
			// for tag 3.
			this.serialize.write_integer (this.stoneList, 3);
			}
			if(this.has_field.has_field(4)){
			this.serialize.write_integer (this.eatTime, 4);
			}
			return this.serialize.close ();
		}
	}
}
