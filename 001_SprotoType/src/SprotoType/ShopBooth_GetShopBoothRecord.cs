/*
 * Defines a record query. The request picks a record type on tag 0. The response returns a list of
 * RecordInfo entries on tag 0 and echoes a record type on tag 1. RecordInfo is a nested message
 * with nine optional fields: seven integers and two nested messages, ItemInfo and PetInfo.
 * Decoding goes from the response's tag loop into read_obj_list, then into each RecordInfo's own
 * loop, and for tags 6 and 7 one level further into those nested types.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class ShopBooth_GetShopBoothRecord {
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
							// Tag 0 here is the record type; an absent tag leaves recordType at 0
							// with HasRecordType false.
							this.recordType = this.deserialize.read_integer();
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
			@param recordType
			*/
			private long _recordType;
			public long recordType {
				get{ return this._recordType; }
				set { 
					this.has_field.set_field (0, true);
					this._recordType = value; 
				}
			}
			public bool HasRecordType{
				get{ 
					return this.has_field.has_field (0);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.recordType, 0);
				}
				return this.serialize.close ();
			}
		}

		public class response : SprotoTypeBase
		{
			/// <summary>
			/// Two tags: the record list on 0 and the record type on 1.
			/// </summary>
			private static int max_field_count = 2;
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
							// Each array element is decoded as a RecordInfo message.
							this.reocrdInfos = this.deserialize.read_obj_list<ShopBooth_GetShopBoothRecord.response.RecordInfo>();
						}
						break;
						case 1:{
							// In the response, recordType sits on tag 1, not on tag 0 as in the
							// request; the tag number decides which field a value fills.
							this.recordType = this.deserialize.read_integer();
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
			@param reocrdInfos
			*/
			private List<ShopBooth_GetShopBoothRecord.response.RecordInfo> _reocrdInfos;
			public List<ShopBooth_GetShopBoothRecord.response.RecordInfo> reocrdInfos {
				get{ return this._reocrdInfos; }
				set { 
					this.has_field.set_field (0, true);
					this._reocrdInfos = value; 
				}
			}
			public bool HasReocrdInfos{
				get{ 
					return this.has_field.has_field (0);
				}
			}
			/*
			@param recordType
			*/
			private long _recordType;
			/// <summary>
			/// The setter raises flag 1, matching the tag used by encode and decode.
			/// </summary>
			public long recordType {
				get{ return this._recordType; }
				set { 
					this.has_field.set_field (1, true);
					this._recordType = value; 
				}
			}
			public bool HasRecordType{
				get{ 
					return this.has_field.has_field (1);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_obj<ShopBooth_GetShopBoothRecord.response.RecordInfo>(this.reocrdInfos, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.recordType, 1);
				}
				return this.serialize.close ();
			}

			/// <summary>
			/// Entry of the record list with nine optional fields on tags 0 to 8, each with its own
			/// Has* flag.
			/// </summary>
			public class RecordInfo : SprotoTypeBase
            {
				/// <summary>
				/// Nine tags, 0 through 8.
				/// </summary>
				private static int max_field_count = 9;
				public RecordInfo() : base(max_field_count)
				{
				}

				public RecordInfo(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}

				protected override void decode ()
				{
					int tag = -1;
					// Same tag loop as the outer messages; unknown tags inside an entry are
					// skipped.
					while(-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag) {
							case 0:{
								this.goodsType = this.deserialize.read_integer();
							}
							break;
							case 1:{
								this.goodsPrice = this.deserialize.read_integer();
							}
							break;
							case 2:{
								this.goodsNum = this.deserialize.read_integer();
							}
							break;
							case 3:{
								this.goodsId = this.deserialize.read_integer();
							}
							break;
							case 4:{
								this.goodsVerifierTime = this.deserialize.read_integer();
							}
							break;
							case 5:{
								this.goodsCurrency = this.deserialize.read_integer();
							}
							break;
							case 6:{
								// Tags 6 and 7 hold nested messages, decoded by read_obj into
								// ItemInfo and PetInfo. An entry may carry either of them, both or
								// neither.
								this.goodsItemInfo = this.deserialize.read_obj<ItemInfo>();
							}
							break;
							case 7:{
								this.goodsPetInfo = this.deserialize.read_obj<PetInfo>();
							}
							break;
							case 8:{
								// goodsTraceTime uses the last tag, 8, after the two nested
								// objects, which is why max_field_count is 9.
								this.goodsTraceTime = this.deserialize.read_integer();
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
				@param goodsType
				*/
				private long _goodsType;
				public long goodsType {
					get{ return this._goodsType; }
					set { 
						this.has_field.set_field (0, true);
						this._goodsType = value; 
					}
				}
				public bool HasGoodsType{
					get{ 
						return this.has_field.has_field (0);
					}
				}
				/*
				@param goodsPrice
				*/
				private long _goodsPrice;
				public long goodsPrice {
					get{ return this._goodsPrice; }
					set { 
						this.has_field.set_field (1, true);
						this._goodsPrice = value; 
					}
				}
				public bool HasGoodsPrice{
					get{ 
						return this.has_field.has_field (1);
					}
				}
				/*
				@param goodsNum
				*/
				private long _goodsNum;
				public long goodsNum {
					get{ return this._goodsNum; }
					set { 
						this.has_field.set_field (2, true);
						this._goodsNum = value; 
					}
				}
				public bool HasGoodsNum{
					get{ 
						return this.has_field.has_field (2);
					}
				}
				/*
				@param goodsId
				*/
				private long _goodsId;
				public long goodsId {
					get{ return this._goodsId; }
					set { 
						this.has_field.set_field (3, true);
						this._goodsId = value; 
					}
				}
				public bool HasGoodsId{
					get{ 
						return this.has_field.has_field (3);
					}
				}
				/*
				@param goodsVerifierTime
				*/
				private long _goodsVerifierTime;
				public long goodsVerifierTime {
					get{ return this._goodsVerifierTime; }
					set { 
						this.has_field.set_field (4, true);
						this._goodsVerifierTime = value; 
					}
				}
				public bool HasGoodsVerifierTime{
					get{ 
						return this.has_field.has_field (4);
					}
				}
				/*
				@param goodsCurrency
				*/
				private long _goodsCurrency;
				public long goodsCurrency {
					get{ return this._goodsCurrency; }
					set { 
						this.has_field.set_field (5, true);
						this._goodsCurrency = value; 
					}
				}
				public bool HasGoodsCurrency{
					get{ 
						return this.has_field.has_field (5);
					}
				}
				/*
				@param goodsItemInfo
				*/
				private ItemInfo _goodsItemInfo;
				/// <summary>
				/// The setter stores the assigned ItemInfo reference and raises flag 6 whatever is
				/// assigned.
				/// </summary>
				public ItemInfo goodsItemInfo {
					get{ return this._goodsItemInfo; }
					set { 
						this.has_field.set_field (6, true);
						this._goodsItemInfo = value; 
					}
				}
				public bool HasGoodsItemInfo{
					get{ 
						return this.has_field.has_field (6);
					}
				}
				/*
				@param goodsPetInfo
				*/
				private PetInfo _goodsPetInfo;
				public PetInfo goodsPetInfo {
					get{ return this._goodsPetInfo; }
					set { 
						this.has_field.set_field (7, true);
						this._goodsPetInfo = value; 
					}
				}
				public bool HasGoodsPetInfo{
					get{ 
						return this.has_field.has_field (7);
					}
				}
				/*
				@param goodsTraceTime
				*/
				private long _goodsTraceTime;
				public long goodsTraceTime {
					get{ return this._goodsTraceTime; }
					set { 
						this.has_field.set_field (8, true);
						this._goodsTraceTime = value; 
					}
				}
				public bool HasGoodsTraceTime{
					get{ 
						return this.has_field.has_field (8);
					}
				}

				/// <summary>
				/// Fields go out in tag order 0 to 8, each only if flagged. Integers use
				/// write_integer, and the two nested messages use the non-generic write_obj.
				/// </summary>
				public override int encode (SprotoStream stream)
				{
					this.serialize.open (stream);
					if (this.has_field.has_field (0)) {
						this.serialize.write_integer (this.goodsType, 0);
					}
					if (this.has_field.has_field (1)) {
						this.serialize.write_integer (this.goodsPrice, 1);
					}
					if (this.has_field.has_field (2)) {
						this.serialize.write_integer (this.goodsNum, 2);
					}
					if (this.has_field.has_field (3)) {
						this.serialize.write_integer (this.goodsId, 3);
					}
					if (this.has_field.has_field (4)) {
						this.serialize.write_integer (this.goodsVerifierTime, 4);
					}
					if (this.has_field.has_field (5)) {
						this.serialize.write_integer (this.goodsCurrency, 5);
					}
					if (this.has_field.has_field (6)) {
						this.serialize.write_obj(this.goodsItemInfo, 6);
					}
					if (this.has_field.has_field (7)) {
						this.serialize.write_obj(this.goodsPetInfo, 7);
					}
					if (this.has_field.has_field (8)) {
						this.serialize.write_integer (this.goodsTraceTime, 8);
					}
					return this.serialize.close ();
				}
			}
		}
	}
}
