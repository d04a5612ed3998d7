/*
 * Carries two integer fields, buffId at tag 0 and buffOverTime at tag 1, as a sproto message.
 * Setters mark presence, decode rebuilds the fields from a buffer handed to the constructor, and
 * encode writes only the marked fields between serialize.open and close.
 */
using UnityEngine;
namespace SprotoType{
	public class newRolebuffs : Sproto.SprotoTypeBase {
		static int max_field_count = 2;
		private long _buffId;
		public long buffId{
			get{ return this._buffId; }
			set{ has_field.set_field(0, true);
				this._buffId = value; }
		}
		public bool HasBuffId{
			get{ return has_field.has_field(0); }
		}
		private long _buffOverTime;
		public long buffOverTime{
			get{ return this._buffOverTime; }
			set{ has_field.set_field(1, true);
				this._buffOverTime = value; }
		}
		public bool HasBuffOverTime{
			get{ return has_field.has_field(1); }
		}
		public newRolebuffs() : base(max_field_count) {
		}
		/// <summary>
		/// Passes the buffer to the base, then decodes, so the object is filled before the
		/// constructor returns.
		/// </summary>
		public newRolebuffs(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.buffId = this.deserialize.read_integer ();
				break;
				case 1:
				this.buffOverTime = this.deserialize.read_integer ();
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
			this.serialize.write_integer (this.buffId, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_integer (this.buffOverTime, 1);
			}
			return this.serialize.close ();
		}
	}
}
