/*
 * Defines the ShopBooth_getGroupByQuality exchange: a request with two integers and a list of
 * integers on tags 0 to 2, and a response with one integer, goodsId, on tag 0. Setters mark
 * presence by tag index, and encode writes only the marked tags, in order. The byte-array
 * constructor decodes straight away.
 */
namespace SprotoType
{
	public class ShopBooth_getGroupByQuality
	{
		public ShopBooth_getGroupByQuality()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 3;
			
			private long _mainGroup;
			private long _forceSubGroup;
			/// <summary>
			/// A list of integers sent as one tag-2 value, not one tag per element.
			/// </summary>
			private System.Collections.Generic.List<long> _subGroupList;
			
			public long mainGroup
			{
				get { return this._mainGroup; }
				set { this.has_field.set_field(0, true); this._mainGroup = value; }
			}
			
			public bool HasMainGroup
			{
				get { return this.has_field.has_field(0); }
			}
			
			public long forceSubGroup
			{
				get { return this._forceSubGroup; }
				set { this.has_field.set_field(1, true); this._forceSubGroup = value; }
			}
			
			public bool HasForceSubGroup
			{
				get { return this.has_field.has_field(1); }
			}
			
			public System.Collections.Generic.List<long> subGroupList
			{
				get { return this._subGroupList; }
				// Assigning marks tag 2 present whatever the list holds, including no items.
				set { this.has_field.set_field(2, true); this._subGroupList = value; }
			}
			
			public bool HasSubGroupList
			{
				get { return this.has_field.has_field(2); }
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
				
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						case 0:
							this.mainGroup = this.deserialize.read_integer();
							break;
						case 1:
							this.forceSubGroup = this.deserialize.read_integer();
							break;
						case 2:
							// read_integer_list pairs with the list overload of write_integer used
							// in encode.
							this.subGroupList = this.deserialize.read_integer_list();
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
					this.serialize.write_integer(this.mainGroup,0);
				}
				
				if(this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.forceSubGroup,1);
				}
				
				if(this.has_field.has_field(2))
				{
					// Same method name as the scalar tags, but the List<long> argument selects the
					// list overload of write_integer.
					this.serialize.write_integer(this.subGroupList,2);
				}
				
				return this.serialize.close();
			}
			
		} // public class request : Sproto.SprotoTypeBase
		
		
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// One presence slot, for goodsId on tag 0.
			/// </summary>
			private static int max_field_count = 1;
			
			private long _goodsId;
			
			public long goodsId
			{
				get { return this._goodsId; }
				set { this.has_field.set_field(0, true); this._goodsId = value; }
			}
			
			public bool HasGoodsId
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
							this.goodsId = this.deserialize.read_integer();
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
				
				// An unset goodsId writes nothing, so the reader gets HasGoodsId false and goodsId
				// 0, not an explicit 0.
				if(this.has_field.has_field(0))
				{
					this.serialize.write_integer(this.goodsId,0);
				}
				
				return this.serialize.close();
			}
			
		} // public class response : Sproto.SprotoTypeBase
		
	} // public class ShopBooth_getGroupByQuality
}
