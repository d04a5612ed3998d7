/*
 * Defines a call whose request has no fields and whose response returns a list of
 * ShopBoothGoodsInfo messages on tag 0. Both classes follow the same pattern as the other
 * messages: setters flag presence, encode writes only flagged fields, and the byte-array
 * constructor decodes at once.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class ShopBooth_GetFouceGoods {
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// With zero fields the request is an empty message, and its decode loop skips every
			/// tag it meets.
			/// </summary>
			private static int max_field_count = 0;
			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode ()
			{
				int tag = -1;
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag) {
						default:{
							this.deserialize.read_unknow_data ();
						}
						break;
					}
				}
			}

			/// <summary>
			/// Nothing is written between open and close, so every request encodes the same way.
			/// </summary>
			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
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
							// read_obj_list decodes each array element as a ShopBoothGoodsInfo
							// message.
							this.fouceGoodsInfos = this.deserialize.read_obj_list<ShopBoothGoodsInfo>();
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
			@param fouceGoodsInfos
			*/
			private List<ShopBoothGoodsInfo> _fouceGoodsInfos;
			public List<ShopBoothGoodsInfo> fouceGoodsInfos {
				get{ return this._fouceGoodsInfos; }
				set { 
					this.has_field.set_field (0, true);
					this._fouceGoodsInfos = value; 
				}
			}
			public bool HasFouceGoodsInfos{
				get{ 
					return this.has_field.has_field (0);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_obj<ShopBoothGoodsInfo>(this.fouceGoodsInfos, 0);
				}
				return this.serialize.close ();
			}
		}
	}
}
