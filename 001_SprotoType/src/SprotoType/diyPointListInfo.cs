/*
 * Carries three integer fields, value, type and sort, at tags 0 to 2 for sproto encoding and
 * decoding. Setters flag their tag as present, decode reads tags until read_tag gives -1, and
 * encode emits only flagged tags in ascending order.
 */
using UnityEngine;
namespace SprotoType{
	public class diyPointListInfo : Sproto.SprotoTypeBase {
		static int max_field_count = 3;
		private long _value;
		public long value{
			get{ return this._value; }
			// Assigning 0 still flags tag 0, so an explicitly set zero is encoded while a
			// never-set one is left out.
			set{ has_field.set_field(0, true);
				this._value = value; }
		}
		public bool HasValue{
			get{ return has_field.has_field(0); }
		}
		private long _type;
		public long type{
			get{ return this._type; }
			set{ has_field.set_field(1, true);
				this._type = value; }
		}
		public bool HasType{
			get{ return has_field.has_field(1); }
		}
		private long _sort;
		public long sort{
			get{ return this._sort; }
			set{ has_field.set_field(2, true);
				this._sort = value; }
		}
		public bool HasSort{
			get{ return has_field.has_field(2); }
		}
		public diyPointListInfo() : base(max_field_count) {
		}
		public diyPointListInfo(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			// Tags outside 0 to 2 are skipped with read_unknow_data, so a buffer from a sender
			// with more fields still decodes these three.
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.value = this.deserialize.read_integer ();
				break;
				case 1:
				this.type = this.deserialize.read_integer ();
				break;
				case 2:
				this.sort = this.deserialize.read_integer ();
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
			this.serialize.write_integer (this.value, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_integer (this.type, 1);
			}
			if(this.has_field.has_field(2)){
			this.serialize.write_integer (this.sort, 2);
			}
			return this.serialize.close ();
		}
	}
}
