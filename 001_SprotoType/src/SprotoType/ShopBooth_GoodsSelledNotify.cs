/*
 * Defines the ShopBooth_GoodsSelledNotify message, which declares a request class and no response
 * class: five integer fields and one string field on tags 0 to 5. Setters record presence by tag.
 * encode writes the present fields in tag order between open and close. The byte-array constructor
 * decodes immediately through the same setters.
 */
namespace SprotoType
{
	public class ShopBooth_GoodsSelledNotify
	{
		public ShopBooth_GoodsSelledNotify()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Six presence slots, one for each of tags 0 to 5; tag 4 is the only string, the rest
			/// are integers.
			/// </summary>
			private static int max_field_count = 6;
			
			private long _shopBoothId;
			private long _shopBoothNum;
			private long _currencyType;
			private long _currencyValue;
			private string _buyerName;
			private long _goodsType;
			
			public long shopBoothId
			{
				get { return this._shopBoothId; }
				set { this.has_field.set_field(0, true); this._shopBoothId = value; }
			}
			
			public bool HasShopBoothId
			{
				get { return this.has_field.has_field(0); }
			}
			
			public long shopBoothNum
			{
				get { return this._shopBoothNum; }
				set { this.has_field.set_field(1, true); this._shopBoothNum = value; }
			}
			
			public bool HasShopBoothNum
			{
				get { return this.has_field.has_field(1); }
			}
			
			public long currencyType
			{
				get { return this._currencyType; }
				set { this.has_field.set_field(2, true); this._currencyType = value; }
			}
			
			public bool HasCurrencyType
			{
				get { return this.has_field.has_field(2); }
			}
			
			public long currencyValue
			{
				get { return this._currencyValue; }
				set { this.has_field.set_field(3, true); this._currencyValue = value; }
			}
			
			public bool HasCurrencyValue
			{
				get { return this.has_field.has_field(3); }
			}
			
			public string buyerName
			{
				get { return this._buyerName; }
				// Assigning null still sets the tag 4 presence bit.
				set { this.has_field.set_field(4, true); this._buyerName = value; }
			}
			
			public bool HasBuyerName
			{
				get { return this.has_field.has_field(4); }
			}
			
			public long goodsType
			{
				get { return this._goodsType; }
				set { this.has_field.set_field(5, true); this._goodsType = value; }
			}
			
			public bool HasGoodsType
			{
				get { return this.has_field.has_field(5); }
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
				
				// The loop ends when read_tag returns -1; a field whose tag never appears keeps
				// its default (0, or null for buyerName) with its Has flag false.
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						case 0:
							this.shopBoothId = this.deserialize.read_integer();
							break;
						case 1:
							this.shopBoothNum = this.deserialize.read_integer();
							break;
						case 2:
							this.currencyType = this.deserialize.read_integer();
							break;
						case 3:
							this.currencyValue = this.deserialize.read_integer();
							break;
						case 4:
							// Read with read_string to match the write_string call in encode;
							// changing one side without the other would misread this field.
							this.buyerName = this.deserialize.read_string();
							break;
						case 5:
							this.goodsType = this.deserialize.read_integer();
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
				
				// Example: with shopBoothId = 7 and buyerName set, only tags 0 and 4 are written;
				// the other four tests fail, so a decoder sees HasShopBoothNum false.
				if(this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.shopBoothId,0);
				}
				
				if(this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.shopBoothNum,1);
				}
				
				if(this.has_field.has_field(2))
				{
					this.serialize.write_integer(this.currencyType,2);
				}
				
				if(this.has_field.has_field(3))
				{
					this.serialize.write_integer(this.currencyValue,3);
				}
				
				if(this.has_field.has_field(4))
				{
					this.serialize.write_string(this.buyerName,4);
				}
				
				if(this.has_field.has_field(5))
				{
					this.serialize.write_integer(this.goodsType,5);
				}
				
				return this.serialize.close();
			}
			
		} // public class request : Sproto.SprotoTypeBase
		
	} // public class ShopBooth_GoodsSelledNotify
}
