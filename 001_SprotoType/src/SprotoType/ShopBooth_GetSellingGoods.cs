/*
 * Defines a query whose request sends two optional integers on tags 0 and 1 and whose response
 * returns a list of ShopBoothGoodsInfo messages on tag 0. Setters flag presence, encode writes
 * only flagged fields in tag order, and decode fills fields through the setters as tags arrive.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class ShopBooth_GetSellingGoods {
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Two tags, 0 and 1.
			/// </summary>
			private static int max_field_count = 2;
			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode ()
			{
				int tag = -1;
				// Tags can arrive in any order the sender wrote them; the switch routes each one
				// by number, and anything else is skipped.
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag) {
						case 0:{
							this.goodsId = this.deserialize.read_integer();
						}
						break;
						case 1:{
							this.goodsType = this.deserialize.read_integer();
						}
						break;
						default:{
							this.deserialize.read_unknow_data ();
						}
						break;
					}
				}
			}

			/*
			@param goodsId
			*/
			private long _goodsId;
			public long goodsId {
				get{ return this._goodsId; }
				set { 
					this.has_field.set_field (0, true);
					this._goodsId = value; 
				}
			}
			public bool HasGoodsId{
				get{ 
					return this.has_field.has_field (0);
				}
			}
			/*
			@param goodsType
			*/
			private long _goodsType;
			/// <summary>
			/// Unset reads as 0; HasGoodsType shows whether the value was really sent.
			/// </summary>
			public long goodsType {
				get{ return this._goodsType; }
				set { 
					this.has_field.set_field (1, true);
					this._goodsType = value; 
				}
			}
			public bool HasGoodsType{
				get{ 
					return this.has_field.has_field (1);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				// Either field, both or neither may be sent, since each is checked on its own.
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.goodsId, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.goodsType, 1);
				}
				return this.serialize.close ();
			}
		}

		public class response : SprotoTypeBase
		{
			private static int max_field_count = 1;
			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode ()
			{
				int tag = -1;
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag) {
						case 0:{
							// Each array element is decoded as a ShopBoothGoodsInfo message.
							this.sellGoodsInfo = this.deserialize.read_obj_list<ShopBoothGoodsInfo>();
						}
						break;
						default:{
							this.deserialize.read_unknow_data ();
						}
						break;
					}
				}
			}

			/*
			@param sellGoodsInfo
			*/
			private List<ShopBoothGoodsInfo> _sellGoodsInfo;
			public List<ShopBoothGoodsInfo> sellGoodsInfo {
				get{ return this._sellGoodsInfo; }
				set { 
					this.has_field.set_field (0, true);
					this._sellGoodsInfo = value; 
				}
			}
			public bool HasSellGoodsInfo{
				get{ 
					return this.has_field.has_field (0);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					// The list is written only if the property was assigned; an unassigned
					// response writes no fields.
					this.serialize.write_obj<ShopBoothGoodsInfo>(this.sellGoodsInfo, 0);
				}
				return this.serialize.close ();
			}
		}
	}
}
