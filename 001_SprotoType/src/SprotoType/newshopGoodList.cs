/*
 * Represents a ten-field sproto record with nine integer fields and one boolean, isBuyed, at tag
 * 7. Each property maps to one tag from 0 to 9; its setter flags that tag, the switch in decode
 * fills it through the setter, and encode writes it only when flagged. A receiver therefore learns
 * from the Has properties which of the ten values the sender actually supplied.
 */
using UnityEngine;
namespace SprotoType{
	public class newshopGoodList : Sproto.SprotoTypeBase {
		/// <summary>
		/// Ten presence flags, indices 0 to 9, one per tag.
		/// </summary>
		static int max_field_count = 10;
		private long _uniqueIndex;
		public long uniqueIndex{
			get{ return this._uniqueIndex; }
			set{ has_field.set_field(0, true);
				this._uniqueIndex = value; }
		}
		public bool HasUniqueIndex{
			get{ return has_field.has_field(0); }
		}
		private long _overTime;
		public long overTime{
			get{ return this._overTime; }
			set{ has_field.set_field(1, true);
				this._overTime = value; }
		}
		public bool HasOverTime{
			get{ return has_field.has_field(1); }
		}
		private long _currency;
		public long currency{
			get{ return this._currency; }
			set{ has_field.set_field(2, true);
				this._currency = value; }
		}
		public bool HasCurrency{
			get{ return has_field.has_field(2); }
		}
		private long _price;
		public long price{
			get{ return this._price; }
			set{ has_field.set_field(3, true);
				this._price = value; }
		}
		public bool HasPrice{
			get{ return has_field.has_field(3); }
		}
		private long _type;
		public long type{
			get{ return this._type; }
			set{ has_field.set_field(4, true);
				this._type = value; }
		}
		public bool HasType{
			get{ return has_field.has_field(4); }
		}
		private long _itemNum;
		public long itemNum{
			get{ return this._itemNum; }
			set{ has_field.set_field(5, true);
				this._itemNum = value; }
		}
		public bool HasItemNum{
			get{ return has_field.has_field(5); }
		}
		/// <summary>
		/// buyerRid follows the same pattern as the other integers: the setter flags its tag, and
		/// the getter returns the stored long, which is 0 until set or decoded.
		/// </summary>
		private long _buyerRid;
		public long buyerRid{
			get{ return this._buyerRid; }
			set{ has_field.set_field(6, true);
				this._buyerRid = value; }
		}
		public bool HasBuyerRid{
			get{ return has_field.has_field(6); }
		}
		/// <summary>
		/// The only boolean field; it uses read_boolean and write_boolean while every other field
		/// here uses the integer calls.
		/// </summary>
		private bool _isBuyed;
		public bool isBuyed{
			get{ return this._isBuyed; }
			// Marking tag 7 happens even for false, so an explicit false is sent.
			set{ has_field.set_field(7, true);
				this._isBuyed = value; }
		}
		public bool HasIsBuyed{
			get{ return has_field.has_field(7); }
		}
		private long _getLastValue;
		public long getLastValue{
			get{ return this._getLastValue; }
			set{ has_field.set_field(8, true);
				this._getLastValue = value; }
		}
		public bool HasGetLastValue{
			get{ return has_field.has_field(8); }
		}
		private long _itemLevel;
		public long itemLevel{
			get{ return this._itemLevel; }
			set{ has_field.set_field(9, true);
				this._itemLevel = value; }
		}
		public bool HasItemLevel{
			get{ return has_field.has_field(9); }
		}
		public newshopGoodList() : base(max_field_count) {
		}
		/// <summary>
		/// Decodes immediately; a buffer holding only tags 3 and 7 leaves HasPrice and HasIsBuyed
		/// true and the other eight Has properties false.
		/// </summary>
		public newshopGoodList(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		/// <summary>
		/// One loop iteration per tag read; tags above 9 go to read_unknow_data, and the loop stops
		/// when read_tag returns -1.
		/// </summary>
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.uniqueIndex = this.deserialize.read_integer ();
				break;
				case 1:
				this.overTime = this.deserialize.read_integer ();
				break;
				case 2:
				this.currency = this.deserialize.read_integer ();
				break;
				case 3:
				this.price = this.deserialize.read_integer ();
				break;
				case 4:
				this.type = this.deserialize.read_integer ();
				break;
				case 5:
				this.itemNum = this.deserialize.read_integer ();
				break;
				case 6:
				this.buyerRid = this.deserialize.read_integer ();
				break;
				// Case 7 reads a boolean to match write_boolean at tag 7 in encode.
				case 7:
				this.isBuyed = this.deserialize.read_boolean ();
				break;
				case 8:
				this.getLastValue = this.deserialize.read_integer ();
				break;
				case 9:
				this.itemLevel = this.deserialize.read_integer ();
				break;
				default:
				this.deserialize.read_unknow_data ();
				break;
				}
			}
		}
		/// <summary>
		/// With uniqueIndex, price and isBuyed set, encode writes tags 0, 3 and 7 in that order and
		/// skips the other seven.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream){
			this.serialize.open (stream);
			if(this.has_field.has_field(0)){
			this.serialize.write_integer (this.uniqueIndex, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_integer (this.overTime, 1);
			}
			if(this.has_field.has_field(2)){
			this.serialize.write_integer (this.currency, 2);
			}
			if(this.has_field.has_field(3)){
			this.serialize.write_integer (this.price, 3);
			}
			if(this.has_field.has_field(4)){
			this.serialize.write_integer (this.type, 4);
			}
			if(this.has_field.has_field(5)){
			this.serialize.write_integer (this.itemNum, 5);
			}
			if(this.has_field.has_field(6)){
			this.serialize.write_integer (this.buyerRid, 6);
			}
			if(this.has_field.has_field(7)){
			this.serialize.write_boolean (this.isBuyed, 7);
			}
			if(this.has_field.has_field(8)){
			this.serialize.write_integer (this.getLastValue, 8);
			}
			if(this.has_field.has_field(9)){
			this.serialize.write_integer (this.itemLevel, 9);
			}
			// Returns the int from serialize.close, which ends the encoding of this message.
			return this.serialize.close ();
		}
	}
}
