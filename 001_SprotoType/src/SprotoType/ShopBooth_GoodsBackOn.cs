/*
 * Carries the ShopBooth_GoodsBackOn exchange as two Sproto message classes: a request with three
 * integer fields and a response holding two ShopBoothGoodsInfo objects. A property setter marks
 * the presence bit whose index equals that field's tag. encode writes only the marked fields, in
 * ascending tag order. The byte-array constructors decode straight away, assigning through the
 * same setters, so presence survives a round trip. A field that is never set reads as its type
 * default (0 or null) with its Has flag false, which is how an explicit 0 is told apart from an
 * absent field.
 */
namespace SprotoType
{
	public class ShopBooth_GoodsBackOn
	{
		public ShopBooth_GoodsBackOn()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Passed to the base constructor as the number of presence slots; it equals the count
			/// of tags 0 to 2 used by the setters, decode and encode below.
			/// </summary>
			private static int max_field_count = 3;
			
			private long _goodsIndex;
			private long _goodsNum;
			private long _goodsSellPrice;
			
			public long goodsIndex
			{
				get { return this._goodsIndex; }
				// Marks tag 0 present even when the value is 0, so encode still writes it.
				set { this.has_field.set_field(0, true); this._goodsIndex = value; }
			}
			
			public bool HasGoodsIndex
			{
				get { return this.has_field.has_field(0); }
			}
			
			public long goodsNum
			{
				get { return this._goodsNum; }
				set { this.has_field.set_field(1, true); this._goodsNum = value; }
			}
			
			public bool HasGoodsNum
			{
				get { return this.has_field.has_field(1); }
			}
			
			public long goodsSellPrice
			{
				get { return this._goodsSellPrice; }
				set { this.has_field.set_field(2, true); this._goodsSellPrice = value; }
			}
			
			public bool HasGoodsSellPrice
			{
				get { return this.has_field.has_field(2); }
			}
			
			
			public request() : base(max_field_count)
			{
			}
			
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				// Decoding runs inside the constructor, so the buffer is fully parsed before any
				// caller code sees the object.
				this.decode();
			}
			
			protected override void decode()
			{
				int tagnumber;
				
				// Reads tags until read_tag returns -1; a tag seen twice is assigned twice, so the
				// last value wins.
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						case 0:
							this.goodsIndex = this.deserialize.read_integer();
							break;
						case 1:
							this.goodsNum = this.deserialize.read_integer();
							break;
						case 2:
							this.goodsSellPrice = this.deserialize.read_integer();
							break;
						default:
							// Tags outside 0 to 2 are consumed and discarded, so known tags after
							// them can still be read.
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}
			
			public override int encode(Sproto.SprotoStream stream)
			{
				// open must come before any write and close after the last one; the int that close
				// returns is what encode hands back.
				this.serialize.open(stream);
				
				// Example: with only goodsNum = 5 set, this test and the tag 2 test fail and only
				// tag 1 is written; decoding that output leaves HasGoodsIndex false and goodsIndex
				// 0.
				if(this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.goodsIndex,0);
				}
				
				if(this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.goodsNum,1);
				}
				
				if(this.has_field.has_field(2))
				{
					this.serialize.write_integer(this.goodsSellPrice,2);
				}
				
				return this.serialize.close();
			}
			
		} // public class request : Sproto.SprotoTypeBase
		
		
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Two presence slots, both for nested objects; a field not present in a decoded buffer
			/// stays null.
			/// </summary>
			private static int max_field_count = 2;
			
			private ShopBoothGoodsInfo _newShopBoothGoodsInfo;
			private ShopBoothGoodsInfo _oldShopBoothGoodsInfo;
			
			public ShopBoothGoodsInfo newShopBoothGoodsInfo
			{
				get { return this._newShopBoothGoodsInfo; }
				set { this.has_field.set_field(0, true); this._newShopBoothGoodsInfo = value; }
			}
			
			public bool HasNewShopBoothGoodsInfo
			{
				get { return this.has_field.has_field(0); }
			}
			
			public ShopBoothGoodsInfo oldShopBoothGoodsInfo
			{
				get { return this._oldShopBoothGoodsInfo; }
				set { this.has_field.set_field(1, true); this._oldShopBoothGoodsInfo = value; }
			}
			
			public bool HasOldShopBoothGoodsInfo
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
							this.newShopBoothGoodsInfo = this.deserialize.read_obj<ShopBoothGoodsInfo>();
							break;
						case 1:
							this.oldShopBoothGoodsInfo = this.deserialize.read_obj<ShopBoothGoodsInfo>();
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
					// The nested object goes through write_obj under tag 0; assigning null to the
					// property still marks tag 0 present.
					this.serialize.write_obj(this.newShopBoothGoodsInfo,0);
				}
				
				if(this.has_field.has_field(1))
				{
					this.serialize.write_obj(this.oldShopBoothGoodsInfo,1);
				}
				
				return this.serialize.close();
			}
			
		} // public class response : Sproto.SprotoTypeBase
		
	} // public class ShopBooth_GoodsBackOn
}
