/*
 * Defines the ShopBooth_getGoodsInfo exchange: a request of three integers and a boolean, and a
 * response with an integer, a list of ShopBoothGoodsInfo, and two more integers named page and
 * allPage. Properties record presence by tag, and encode writes the marked fields in tag order.
 * decode, run by the byte-array constructor, assigns through the setters until read_tag returns
 * -1. goodsIndex sits on tag 0 in both classes.
 */
namespace SprotoType
{
	public class ShopBooth_getGoodsInfo
	{
		public ShopBooth_getGoodsInfo()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Four presence slots for tags 0 to 3.
			/// </summary>
			private static int max_field_count = 4;
			
			private long _goodsIndex;
			private long _mainGroup;
			private long _subGroup;
			private bool _isPublic;
			
			public long goodsIndex
			{
				get { return this._goodsIndex; }
				set { this.has_field.set_field(0, true); this._goodsIndex = value; }
			}
			
			public bool HasGoodsIndex
			{
				get { return this.has_field.has_field(0); }
			}
			
			public long mainGroup
			{
				get { return this._mainGroup; }
				set { this.has_field.set_field(1, true); this._mainGroup = value; }
			}
			
			public bool HasMainGroup
			{
				get { return this.has_field.has_field(1); }
			}
			
			public long subGroup
			{
				get { return this._subGroup; }
				set { this.has_field.set_field(2, true); this._subGroup = value; }
			}
			
			public bool HasSubGroup
			{
				get { return this.has_field.has_field(2); }
			}
			
			public bool isPublic
			{
				get { return this._isPublic; }
				// A false value still marks tag 3 present, so HasIsPublic separates an explicit
				// false from an absent flag.
				set { this.has_field.set_field(3, true); this._isPublic = value; }
			}
			
			public bool HasIsPublic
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
				
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						case 0:
							this.goodsIndex = this.deserialize.read_integer();
							break;
						case 1:
							this.mainGroup = this.deserialize.read_integer();
							break;
						case 2:
							this.subGroup = this.deserialize.read_integer();
							break;
						case 3:
							// Read with read_boolean, paired with write_boolean in encode; the
							// other three tags are integers.
							this.isPublic = this.deserialize.read_boolean();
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
					this.serialize.write_integer(this.goodsIndex,0);
				}
				
				if(this.has_field.has_field(1))
				{
					this.serialize.write_integer(this.mainGroup,1);
				}
				
				if(this.has_field.has_field(2))
				{
					this.serialize.write_integer(this.subGroup,2);
				}
				
				// Example: with isPublic = false and nothing else set, only tag 3 is written, with
				// value false; the decoder then sees HasIsPublic true and isPublic false, while
				// goodsIndex reads 0 with HasGoodsIndex false.
				if(this.has_field.has_field(3))
				{
					this.serialize.write_boolean(this.isPublic,3);
				}
				
				return this.serialize.close();
			}
			
		} // public class request : Sproto.SprotoTypeBase
		
		
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Four presence slots: tag 0 for goodsIndex, tag 1 for the list, tags 2 and 3 for page
			/// and allPage.
			/// </summary>
			private static int max_field_count = 4;
			
			private long _goodsIndex;
			private System.Collections.Generic.List<ShopBoothGoodsInfo> _goodsInfos;
			private long _page;
			private long _allPage;
			
			public long goodsIndex
			{
				get { return this._goodsIndex; }
				set { this.has_field.set_field(0, true); this._goodsIndex = value; }
			}
			
			public bool HasGoodsIndex
			{
				get { return this.has_field.has_field(0); }
			}
			
			public System.Collections.Generic.List<ShopBoothGoodsInfo> goodsInfos
			{
				get { return this._goodsInfos; }
				// Marks tag 1 present for any assigned list, including an empty or null one.
				set { this.has_field.set_field(1, true); this._goodsInfos = value; }
			}
			
			public bool HasGoodsInfos
			{
				get { return this.has_field.has_field(1); }
			}
			
			public long page
			{
				get { return this._page; }
				set { this.has_field.set_field(2, true); this._page = value; }
			}
			
			public bool HasPage
			{
				get { return this.has_field.has_field(2); }
			}
			
			public long allPage
			{
				get { return this._allPage; }
				set { this.has_field.set_field(3, true); this._allPage = value; }
			}
			
			public bool HasAllPage
			{
				get { return this.has_field.has_field(3); }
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
							this.goodsIndex = this.deserialize.read_integer();
							break;
						case 1:
							// The whole list is read as one tag-1 value with read_obj_list; if tag
							// 1 never appears, goodsInfos stays null.
							this.goodsInfos = this.deserialize.read_obj_list<ShopBoothGoodsInfo>();
							break;
						case 2:
							this.page = this.deserialize.read_integer();
							break;
						case 3:
							this.allPage = this.deserialize.read_integer();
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
					this.serialize.write_integer(this.goodsIndex,0);
				}
				
				if(this.has_field.has_field(1))
				{
					// The list goes through the generic write_obj overload with its element type
					// named, while the tags around it use write_integer.
					this.serialize.write_obj<ShopBoothGoodsInfo>(this.goodsInfos,1);
				}
				
				if(this.has_field.has_field(2))
				{
					// page and allPage are written independently, so a response can carry one
					// without the other; nothing here checks one against the other.
					this.serialize.write_integer(this.page,2);
				}
				
				if(this.has_field.has_field(3))
				{
					this.serialize.write_integer(this.allPage,3);
				}
				
				return this.serialize.close();
			}
			
		} // public class response : Sproto.SprotoTypeBase
		
	} // public class ShopBooth_getGoodsInfo
}
