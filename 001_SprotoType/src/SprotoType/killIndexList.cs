/*
 * Encodes and decodes a sproto message of two integers, index at tag 0 and count at tag 1. The
 * presence flags set by the setters decide what encode writes, and the buffer constructor runs
 * decode so the flags mirror what arrived on the wire.
 */
using UnityEngine;
namespace SprotoType{
	public class killIndexList : Sproto.SprotoTypeBase {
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
		private long _count;
		public long count{
			get{ return this._count; }
			set{ has_field.set_field(1, true);
				this._count = value; }
		}
		public bool HasCount{
			get{ return has_field.has_field(1); }
		}
		public killIndexList() : base(max_field_count) {
		}
		public killIndexList(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			// If a tag appears twice, the later value overwrites the earlier one through the same
			// setter.
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.index = this.deserialize.read_integer ();
				break;
				case 1:
				this.count = this.deserialize.read_integer ();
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
			this.serialize.write_integer (this.count, 1);
			}
			return this.serialize.close ();
		}
	}
}
