/*
 * Holds a two-field message, an integer rid at tag 0 and a string account at tag 1, and converts
 * it to and from the sproto wire form. Each setter marks its tag in has_field, decode fills the
 * fields from a buffer given to the constructor, and encode writes back only the marked tags.
 */
using UnityEngine;
namespace SprotoType{
	public class allAccountList : Sproto.SprotoTypeBase {
		static int max_field_count = 2;
		private long _rid;
		public long rid{
			get{ return this._rid; }
			set{ has_field.set_field(0, true);
				this._rid = value; }
		}
		public bool HasRid{
			get{ return has_field.has_field(0); }
		}
		private string _account;
		public string account{
			get{ return this._account; }
			set{ has_field.set_field(1, true);
				this._account = value; }
		}
		public bool HasAccount{
			get{ return has_field.has_field(1); }
		}
		public allAccountList() : base(max_field_count) {
		}
		/// <summary>
		/// Decodes at once, so any field present in buffer comes out already marked as present.
		/// </summary>
		public allAccountList(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.rid = this.deserialize.read_integer ();
				break;
				case 1:
				this.account = this.deserialize.read_string ();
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
			this.serialize.write_integer (this.rid, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_string (this.account, 1);
			}
			return this.serialize.close ();
		}
	}
}
