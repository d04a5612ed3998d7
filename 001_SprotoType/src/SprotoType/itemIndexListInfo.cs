/*
 * Pairs an itemIndex at tag 0 with an itemId at tag 1 as a sproto message. Both are long integers;
 * has_field records which ones were assigned, either by the caller or by decode, and encode
 * serializes just those.
 */
using UnityEngine;
namespace SprotoType{
	public class itemIndexListInfo : Sproto.SprotoTypeBase {
		static int max_field_count = 2;
		private long _itemIndex;
		public long itemIndex{
			get{ return this._itemIndex; }
			set{ has_field.set_field(0, true);
				this._itemIndex = value; }
		}
		public bool HasItemIndex{
			get{ return has_field.has_field(0); }
		}
		private long _itemId;
		public long itemId{
			get{ return this._itemId; }
			set{ has_field.set_field(1, true);
				this._itemId = value; }
		}
		public bool HasItemId{
			get{ return has_field.has_field(1); }
		}
		/// <summary>
		/// Starts with no field flagged, so encoding a fresh instance writes no fields.
		/// </summary>
		public itemIndexListInfo() : base(max_field_count) {
		}
		public itemIndexListInfo(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.itemIndex = this.deserialize.read_integer ();
				break;
				case 1:
				this.itemId = this.deserialize.read_integer ();
				break;
				default:
				this.deserialize.read_unknow_data ();
				break;
				}
			}
		}
		/// <summary>
		/// open must come before the writes and close after them; the int from close is the result
		/// of the whole encode.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream){
			this.serialize.open (stream);
			if(this.has_field.has_field(0)){
			this.serialize.write_integer (this.itemIndex, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_integer (this.itemId, 1);
			}
			return this.serialize.close ();
		}
	}
}
