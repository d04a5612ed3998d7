/*
 * Defines the ShopBooth_GoodsSelf exchange: a request with no fields and a response carrying one
 * list of ShopBoothGoodsInfo under tag 0. The request's encode only opens and closes the
 * serializer, and its decode discards whatever tags arrive. The response writes the list only
 * after its setter has marked tag 0 present.
 */
namespace SprotoType
{
	public class ShopBooth_GoodsSelf
	{
		public ShopBooth_GoodsSelf()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// With zero fields there is no presence bit, so every incoming tag falls to the
			/// default branch.
			/// </summary>
			private static int max_field_count = 0;
			
			
			public request() : base(max_field_count)
			{
			}
			
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			
			protected override void decode()
			{
				int tagnumber;
				
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}
			
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				
				return this.serialize.close();
			}
			
		} // public class request : Sproto.SprotoTypeBase
		
		
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;
			
			private System.Collections.Generic.List<ShopBoothGoodsInfo> _shopBoothGoodsInfos;
			
			public System.Collections.Generic.List<ShopBoothGoodsInfo> shopBoothGoodsInfos
			{
				get { return this._shopBoothGoodsInfos; }
				// Assigning marks the list present even when it is empty or null; changing items
				// in the list afterwards does not touch the presence bit.
				set { this.has_field.set_field(0, true); this._shopBoothGoodsInfos = value; }
			}
			
			public bool HasShopBoothGoodsInfos
			{
				get { return this.has_field.has_field(0); }
			}
			
			
			public response() : base(max_field_count)
			{
			}
			
			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode();
			}
			
			protected override void decode()
			{
				int tagnumber;
				
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						case 0:
							// A repeated tag 0 replaces the earlier list rather than appending to
							// it.
							this.shopBoothGoodsInfos = this.deserialize.read_obj_list<ShopBoothGoodsInfo>();
							break;
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}
			
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				
				if(this.has_field.has_field(0))
				{
					this.serialize.write_obj<ShopBoothGoodsInfo>(this.shopBoothGoodsInfos,0);
				}
				
				return this.serialize.close();
			}
			
		} // public class response : Sproto.SprotoTypeBase
		
	} // public class ShopBooth_GoodsSelf
}
