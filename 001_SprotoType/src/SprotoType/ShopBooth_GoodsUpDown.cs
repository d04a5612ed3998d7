/*
 * Defines the ShopBooth_GoodsUpDown exchange: a request of seven integer fields on tags 0 to 6,
 * and a response holding one ShopBoothGoodsInfo object plus an integer named operate. In both
 * classes a setter marks the bit whose index equals its tag. encode emits only the marked fields,
 * in ascending tag order, between serializer open and close, and the byte-array constructor
 * decodes at once. operate sits on tag 0 in the request but on tag 1 in the response.
 */
namespace SprotoType
{
	public class ShopBooth_GoodsUpDown
	{
		public ShopBooth_GoodsUpDown()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Seven presence slots for tags 0 to 6, matching the cases in decode and the checks in
			/// encode.
			/// </summary>
			private static int max_field_count = 7;
			
			private long _operate;
			private long _goodsIndex;
			private long _goodsPrice;
			private long _goodsNum;
			private long _goodsType;
			private long _sellTime;
			private long _currency;
			
			public long operate
			{
				get { return this._operate; }
				// Tag 0 here; the response class stores its operate under tag 1.
				set { this.has_field.set_field(0, true); this._operate = value; }
			}
			
			public bool HasOperate
			{
				get { return this.has_field.has_field(0); }
			}
			
			public long goodsIndex
			{
				get { return this._goodsIndex; }
				set { this.has_field.set_field(1, true); this._goodsIndex = value; }
			}
			
			public bool HasGoodsIndex
			{
				get { return this.has_field.has_field(1); }
			}
			
			public long goodsPrice
			{
				get { return this._goodsPrice; }
				set { this.has_field.set_field(2, true); this._goodsPrice = value; }
			}
			
			public bool HasGoodsPrice
			{
				get { return this.has_field.has_field(2); }
			}
			
			public long goodsNum
			{
				get { return this._goodsNum; }
				set { this.has_field.set_field(3, true); this._goodsNum = value; }
			}
			
			public bool HasGoodsNum
			{
				get { return this.has_field.has_field(3); }
			}
			
			public long goodsType
			{
				get { return this._goodsType; }
				set { this.has_field.set_field(4, true); this._goodsType = value; }
			}
			
			public bool HasGoodsType
			{
				get { return this.has_field.has_field(4); }
			}
			
			public long sellTime
			{
				get { return this._sellTime; }
				// sellTime is a plain integer on the wire like the other fields; no unit
				// conversion is applied here.
				set { this.has_field.set_field(5, true); this._sellTime = value; }
			}
			
			public bool HasSellTime
			{
				get { return this.has_field.has_field(5); }
			}
			
			public long currency
			{
				get { return this._currency; }
				set { this.has_field.set_field(6, true); this._currency = value; }
			}
			
			public bool HasCurrency
			{
				get { return this.has_field.has_field(6); }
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
				
				// Each known tag is read with read_integer and assigned through its setter, so
				// decoded fields end up marked present; a repeated tag overwrites the earlier
				// value.
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						case 0:
							this.operate = this.deserialize.read_integer();
							break;
						case 1:
							this.goodsIndex = this.deserialize.read_integer();
							break;
						case 2:
							this.goodsPrice = this.deserialize.read_integer();
							break;
						case 3:
							this.goodsNum = this.deserialize.read_integer();
							break;
						case 4:
							this.goodsType = this.deserialize.read_integer();
							break;
						case 5:
							this.sellTime = this.deserialize.read_integer();
							break;
						case 6:
							this.currency = this.deserialize.read_integer();
							break;
						default:
							// Unknown tags are skipped, so a buffer carrying extra fields still
							// yields the seven known ones.
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}
			
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				
				// Example: a request with operate = 1 and goodsIndex = 3 and nothing else encodes
				// just tags 0 and 1; the other five tests fail, and those fields decode as 0 with
				// their Has flags false.
				if(this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.operate,0);
				}
				
				if(this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.goodsIndex,1);
				}
				
				if(this.has_field.has_field(2))
				{
					this.serialize.write_integer(this.goodsPrice,2);
				}
				
				if(this.has_field.has_field(3))
				{
					this.serialize.write_integer(this.goodsNum,3);
				}
				
				if(this.has_field.has_field(4))
				{
					this.serialize.write_integer(this.goodsType,4);
				}
				
				if(this.has_field.has_field(5))
				{
					this.serialize.write_integer(this.sellTime,5);
				}
				
				if(this.has_field.has_field(6))
				{
					this.serialize.write_integer(this.currency,6);
				}
				
				return this.serialize.close();
			}
			
		} // public class request : Sproto.SprotoTypeBase
		
		
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Two presence slots: tag 0 for the object, tag 1 for operate.
			/// </summary>
			private static int max_field_count = 2;
			
			private ShopBoothGoodsInfo _shopBoothGoodsInfo;
			private long _operate;
			
			public ShopBoothGoodsInfo shopBoothGoodsInfo
			{
				get { return this._shopBoothGoodsInfo; }
				set { this.has_field.set_field(0, true); this._shopBoothGoodsInfo = value; }
			}
			
			public bool HasShopBoothGoodsInfo
			{
				get { return this.has_field.has_field(0); }
			}
			
			public long operate
			{
				get { return this._operate; }
				set { this.has_field.set_field(1, true); this._operate = value; }
			}
			
			public bool HasOperate
			{
				get { return this.has_field.has_field(1); }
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
							// Read with read_obj as a single tag-0 value; if tag 0 is absent from
							// the buffer, shopBoothGoodsInfo stays null.
							this.shopBoothGoodsInfo = this.deserialize.read_obj<ShopBoothGoodsInfo>();
							break;
						case 1:
							this.operate = this.deserialize.read_integer();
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
					// Tag 0 is an object written with write_obj and tag 1 an integer written with
					// write_integer; for each tag the writer call must match the reader call in
					// decode.
					this.serialize.write_obj(this.shopBoothGoodsInfo,0);
				}
				
				if(this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.operate,1);
				}
				
				return this.serialize.close();
			}
			
		} // public class response : Sproto.SprotoTypeBase
		
	} // public class ShopBooth_GoodsUpDown
}
