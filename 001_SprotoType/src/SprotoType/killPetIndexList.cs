/*
 * Models a two-field sproto message: an integer index at tag 0 and a boolean isFromDepot at tag 1.
 * The boolean travels through read_boolean and write_boolean, while the index uses the integer
 * calls; otherwise setters, decode and encode follow the same flag-driven pattern.
 */
using UnityEngine;
namespace SprotoType{
	public class killPetIndexList : Sproto.SprotoTypeBase {
		static int max_field_count = 2;
		private long _index;
		public long index{
			get{ return this._index; }
			set{ has_field.set_field(0, true);
				this._index = value; }
		}
		public bool HasIndex{
			get{ return has_field.has_field(0); }
		}
		private bool _isFromDepot;
		public bool isFromDepot{
			get{ return this._isFromDepot; }
			// Setting false still flags tag 1, so HasIsFromDepot separates an explicit false from
			// an absent field.
			set{ has_field.set_field(1, true);
				this._isFromDepot = value; }
		}
		public bool HasIsFromDepot{
			get{ return has_field.has_field(1); }
		}
		public killPetIndexList() : base(max_field_count) {
		}
		public killPetIndexList(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.index = this.deserialize.read_integer ();
				break;
				case 1:
				this.isFromDepot = this.deserialize.read_boolean ();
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
			this.serialize.write_integer (this.index, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_boolean (this.isFromDepot, 1);
			}
			return this.serialize.close ();
		}
	}
}
