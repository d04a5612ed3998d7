/*
 * Defines the ShopMall_BuyShopMallItem exchange: a request of four integer fields on tags 0 to 3,
 * and a response with one boolean, result, on tag 0. Both classes record presence in their setters
 * and write only the present tags, in ascending order, between serializer open and close. They
 * decode in the byte-array constructor through the same setters.
 */
namespace SprotoType
{
	public class ShopMall_BuyShopMallItem
	{
		public ShopMall_BuyShopMallItem()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Four presence slots, for tags 0 to 3.
			/// </summary>
			private static int max_field_count = 4;
			
			private long _shopMallId;
			private long _itemNum;
			private long _pcRid;
			private long _itemId;
			
			public long shopMallId
			{
				get { return this._shopMallId; }
				set { this.has_field.set_field(0, true); this._shopMallId = value; }
			}
			
			public bool HasShopMallId
			{
				get { return this.has_field.has_field(0); }
			}
			
			public long itemNum
			{
				get { return this._itemNum; }
				// itemNum is a plain long; nothing here rejects zero or negative counts.
				set { this.has_field.set_field(1, true); this._itemNum = value; }
			}
			
			public bool HasItemNum
			{
				get { return this.has_field.has_field(1); }
			}
			
			public long pcRid
			{
				get { return this._pcRid; }
				set { this.has_field.set_field(2, true); this._pcRid = value; }
			}
			
			public bool HasPcRid
			{
				get { return this.has_field.has_field(2); }
			}
			
			public long itemId
			{
				get { return this._itemId; }
				set { this.has_field.set_field(3, true); this._itemId = value; }
			}
			
			public bool HasItemId
			{
				get { return this.has_field.has_field(3); }
			}
			
			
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
				
				// The loop ends when read_tag returns -1; tags 0 to 3 go to the setters and any
				// other tag is skipped.
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						case 0:
							this.shopMallId = this.deserialize.read_integer();
							break;
						case 1:
							this.itemNum = this.deserialize.read_integer();
							break;
						case 2:
							this.pcRid = this.deserialize.read_integer();
							break;
						case 3:
							this.itemId = this.deserialize.read_integer();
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
				
				// Example: with shopMallId = 10 and itemNum = 2 set, and pcRid and itemId unset,
				// only tags 0 and 1 are written; the receiver decodes pcRid and itemId as 0 with
				// their Has flags false.
				if(this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.shopMallId,0);
				}
				
				if(this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.itemNum,1);
				}
				
				if(this.has_field.has_field(2))
				{
					this.serialize.write_integer(this.pcRid,2);
				}
				
				if(this.has_field.has_field(3))
				{
					this.serialize.write_integer(this.itemId,3);
				}
				
				return this.serialize.close();
			}
			
		} // public class request : Sproto.SprotoTypeBase
		
		
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;
			
			private bool _result;
			
			public bool result
			{
				get { return this._result; }
				// Setting result to false still marks tag 0, so HasResult tells an explicit false
				// from a response that never set it; both read result as false.
				set { this.has_field.set_field(0, true); this._result = value; }
			}
			
			public bool HasResult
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
							// Read with read_boolean to match the write_boolean call in encode.
							this.result = this.deserialize.read_boolean();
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
					this.serialize.write_boolean(this.result,0);
				}
				
				return this.serialize.close();
			}
			
		} // public class response : Sproto.SprotoTypeBase
		
	} // public class ShopMall_BuyShopMallItem
}
