/*
 * Defines a lookup call. The request sends a list of integer ids on tag 0, and the response
 * returns a list of RefrePriceInfo entries on tag 0. Each RefrePriceInfo is a nested message with
 * four optional integers. The response decodes its list element by element through that nested
 * type's own tag loop. Presence flags set by the setters decide what encode writes at every level.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class ShopBooth_GetReferPrice {
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// One field, tag 0.
			/// </summary>
			private static int max_field_count = 1;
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
						case 0:{
							// goodsIds travels as an integer array: read_integer_list reads it,
							// and the list overload of write_integer writes it.
							this.goodsIds = this.deserialize.read_integer_list();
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
			@param goodsIds
			*/
			private List<long> _goodsIds;
			/// <summary>
			/// The setter stores the caller's list reference, and only the setter raises the flag.
			/// Adding to the list later changes what is encoded but does not touch the flag.
			/// </summary>
			public List<long> goodsIds {
				get{ return this._goodsIds; }
				set { 
					this.has_field.set_field (0, true);
					this._goodsIds = value; 
				}
			}
			public bool HasGoodsIds{
				get{ 
					return this.has_field.has_field (0);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					// When this field is not flagged, the request carries no ids at all.
					this.serialize.write_integer (this.goodsIds, 0);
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
							// Each array element is decoded as a RefrePriceInfo message.
							this.referPriceInfos = this.deserialize.read_obj_list<ShopBooth_GetReferPrice.response.RefrePriceInfo>();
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
			@param referPriceInfos
			*/
			private List<ShopBooth_GetReferPrice.response.RefrePriceInfo> _referPriceInfos;
			public List<ShopBooth_GetReferPrice.response.RefrePriceInfo> referPriceInfos {
				get{ return this._referPriceInfos; }
				set { 
					this.has_field.set_field (0, true);
					this._referPriceInfos = value; 
				}
			}
			public bool HasReferPriceInfos{
				get{ 
					return this.has_field.has_field (0);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_obj<ShopBooth_GetReferPrice.response.RefrePriceInfo>(this.referPriceInfos, 0);
				}
				return this.serialize.close ();
			}

			/// <summary>
			/// Entry of the response list, with four optional integers on tags 0 to 3, each with
			/// its own presence flag.
			/// </summary>
			public class RefrePriceInfo : SprotoTypeBase
            {
				/// <summary>
				/// Four tags, 0 through 3.
				/// </summary>
				private static int max_field_count = 4;
				public RefrePriceInfo() : base(max_field_count)
				{
				}

				public RefrePriceInfo(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}

				protected override void decode ()
				{
					int tag = -1;
					// Unknown tags are skipped, so an entry that carries extra fields still yields
					// its four known ones.
					while(-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag) {
							case 0:{
								this.goodsId = this.deserialize.read_integer();
							}
							break;
							case 1:{
								this.referPrice = this.deserialize.read_integer();
							}
							break;
							case 2:{
								this.upCount = this.deserialize.read_integer();
							}
							break;
							case 3:{
								this.buyCount = this.deserialize.read_integer();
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
				/// <summary>
				/// Unset fields read as 0; HasGoodsId and the other Has* properties show which
				/// values the entry really carried.
				/// </summary>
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
				@param referPrice
				*/
				private long _referPrice;
				public long referPrice {
					get{ return this._referPrice; }
					set { 
						this.has_field.set_field (1, true);
						this._referPrice = value; 
					}
				}
				public bool HasReferPrice{
					get{ 
						return this.has_field.has_field (1);
					}
				}
				/*
				@param upCount
				*/
				private long _upCount;
				public long upCount {
					get{ return this._upCount; }
					set { 
						this.has_field.set_field (2, true);
						this._upCount = value; 
					}
				}
				public bool HasUpCount{
					get{ 
						return this.has_field.has_field (2);
					}
				}
				/*
				@param buyCount
				*/
				private long _buyCount;
				public long buyCount {
					get{ return this._buyCount; }
					set { 
						this.has_field.set_field (3, true);
						this._buyCount = value; 
					}
				}
				public bool HasBuyCount{
					get{ 
						return this.has_field.has_field (3);
					}
				}

				/// <summary>
				/// Writes the four fields in tag order and leaves out any that are unflagged, so an
				/// entry without goodsId still encodes.
				/// </summary>
				public override int encode (SprotoStream stream)
				{
					this.serialize.open (stream);
					if (this.has_field.has_field (0)) {
						this.serialize.write_integer (this.goodsId, 0);
					}
					if (this.has_field.has_field (1)) {
						this.serialize.write_integer (this.referPrice, 1);
					}
					if (this.has_field.has_field (2)) {
						this.serialize.write_integer (this.upCount, 2);
					}
					if (this.has_field.has_field (3)) {
						this.serialize.write_integer (this.buyCount, 3);
					}
					return this.serialize.close ();
				}
			}
		}
	}
}
