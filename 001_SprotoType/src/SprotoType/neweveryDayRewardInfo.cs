/*
 * Holds a four-field sproto message: integers day, times and date at tags 0, 2 and 3, and extra, a
 * list of integers at tag 1. Setters flag presence, decode fills fields from the buffer
 * constructor's input and encode writes flagged fields in order.
 */
using UnityEngine;
namespace SprotoType{
	public class neweveryDayRewardInfo : Sproto.SprotoTypeBase {
		static int max_field_count = 4;
		private long _day;
		public long day{
			get{ return this._day; }
			set{ has_field.set_field(0, true);
				this._day = value; }
		}
		public bool HasDay{
			get{ return has_field.has_field(0); }
		}
		/// <summary>
		/// extra is a List&lt;long&gt;, so a whole list travels under the single tag 1.
		/// </summary>
		private System.Collections.Generic.List<long> _extra;
		public System.Collections.Generic.List<long> extra{
			get{ return this._extra; }
			// Assigning null still flags tag 1, since the setter does not look at the value.
			set{ has_field.set_field(1, true);
				this._extra = value; }
		}
		public bool HasExtra{
			get{ return has_field.has_field(1); }
		}
		private long _times;
		public long times{
			get{ return this._times; }
			set{ has_field.set_field(2, true);
				this._times = value; }
		}
		public bool HasTimes{
			get{ return has_field.has_field(2); }
		}
		private long _date;
		public long date{
			get{ return this._date; }
			set{ has_field.set_field(3, true);
				this._date = value; }
		}
		public bool HasDate{
			get{ return has_field.has_field(3); }
		}
		public neweveryDayRewardInfo() : base(max_field_count) {
		}
		public neweveryDayRewardInfo(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.day = this.deserialize.read_integer ();
				break;
				case 1:
				// read_integer_list returns the decoded list for tag 1, which replaces any list
				// stored before.
				this.extra = this.deserialize.read_integer_list ();
				break;
				case 2:
				this.times = this.deserialize.read_integer ();
				break;
				case 3:
				this.date = this.deserialize.read_integer ();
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
			this.serialize.write_integer (this.day, 0);
			}
			if(this.has_field.has_field(1)){
			// Pairs with read_integer_list: the list is passed to write_integer as one field.
			this.serialize.write_integer (this.extra, 1);
			}
			if(this.has_field.has_field(2)){
			this.serialize.write_integer (this.times, 2);
			}
			if(this.has_field.has_field(3)){
			this.serialize.write_integer (this.date, 3);
			}
			return this.serialize.close ();
		}
	}
}
