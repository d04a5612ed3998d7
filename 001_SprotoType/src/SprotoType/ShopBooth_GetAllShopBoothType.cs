/*
 * Carries a paged query and its reply. The request holds up to five optional integers on tags 0 to
 * 4. The response returns a dictionary of ShopBoothTypeInfo entries on tag 0 and a page count on
 * tag 1. ShopBoothTypeInfo is a nested message with two integers and is decoded inside the
 * response's map field. As elsewhere, setters flag presence, encode writes only flagged fields in
 * tag order, and the byte-array constructors decode straight away.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
	public class ShopBooth_GetAllShopBoothType {
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Five tags, 0 through 4, so the base receives 5.
			/// </summary>
			private static int max_field_count = 5;
			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode ()
			{
				int tag = -1;
				// Each case assigns through a setter, so after decoding, the Has* flags are true
				// only for the tags that were actually in the buffer.
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag) {
						case 0:{
							this.mainGroup = this.deserialize.read_integer();
						}
						break;
						case 1:{
							this.fixGoodsType = this.deserialize.read_integer();
						}
						break;
						case 2:{
							this.fixGoodsId = this.deserialize.read_integer();
						}
						break;
						case 3:{
							this.page = this.deserialize.read_integer();
						}
						break;
						case 4:{
							this.ID = this.deserialize.read_integer();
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
			@param mainGroup
			*/
			private long _mainGroup;
			/// <summary>
			/// Unset integers read as 0; use the matching Has* property wherever 0 is a meaningful
			/// filter value.
			/// </summary>
			public long mainGroup {
				get{ return this._mainGroup; }
				set { 
					this.has_field.set_field (0, true);
					this._mainGroup = value; 
				}
			}
			public bool HasMainGroup{
				get{ 
					return this.has_field.has_field (0);
				}
			}
			/*
			@param fixGoodsType
			*/
			private long _fixGoodsType;
			public long fixGoodsType {
				get{ return this._fixGoodsType; }
				set { 
					this.has_field.set_field (1, true);
					this._fixGoodsType = value; 
				}
			}
			public bool HasFixGoodsType{
				get{ 
					return this.has_field.has_field (1);
				}
			}
			/*
			@param fixGoodsId
			*/
			private long _fixGoodsId;
			public long fixGoodsId {
				get{ return this._fixGoodsId; }
				set { 
					this.has_field.set_field (2, true);
					this._fixGoodsId = value; 
				}
			}
			public bool HasFixGoodsId{
				get{ 
					return this.has_field.has_field (2);
				}
			}
			/*
			@param page
			*/
			private long _page;
			public long page {
				get{ return this._page; }
				set { 
					this.has_field.set_field (3, true);
					this._page = value; 
				}
			}
			public bool HasPage{
				get{ 
					return this.has_field.has_field (3);
				}
			}
			/*
			@param ID
			*/
			private long _ID;
			public long ID {
				get{ return this._ID; }
				set { 
					this.has_field.set_field (4, true);
					this._ID = value; 
				}
			}
			public bool HasID{
				get{ 
					return this.has_field.has_field (4);
				}
			}

			/// <summary>
			/// Each of the five fields is checked on its own, so any subset can be sent, including
			/// none.
			/// </summary>
			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.mainGroup, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.fixGoodsType, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (this.fixGoodsId, 2);
				}
				if (this.has_field.has_field (3)) {
					this.serialize.write_integer (this.page, 3);
				}
				if (this.has_field.has_field (4)) {
					this.serialize.write_integer (this.ID, 4);
				}
				return this.serialize.close ();
			}
		}

		public class response : SprotoTypeBase
		{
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
							// read_map keys the dictionary by each decoded entry's own subGroup.
							// For example, entries with subGroup 3 and 7 become keys 3 and 7, and
							// an entry without subGroup gets key 0 because the property defaults
							// to 0.
							this.shopBoothTypeInfo = this.deserialize.read_map<long ,ShopBooth_GetAllShopBoothType.response.ShopBoothTypeInfo>(v => v.subGroup);
						}
						break;
						case 1:{
							this.allPage = this.deserialize.read_integer();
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
			@param shopBoothTypeInfo
			*/
			private Dictionary<long ,ShopBooth_GetAllShopBoothType.response.ShopBoothTypeInfo> _shopBoothTypeInfo;
			/// <summary>
			/// The setter flags tag 0 whatever dictionary is assigned, including an empty one.
			/// </summary>
			public Dictionary<long ,ShopBooth_GetAllShopBoothType.response.ShopBoothTypeInfo> shopBoothTypeInfo {
				get{ return this._shopBoothTypeInfo; }
				set { 
					this.has_field.set_field (0, true);
					this._shopBoothTypeInfo = value; 
				}
			}
			public bool HasShopBoothTypeInfo{
				get{ 
					return this.has_field.has_field (0);
				}
			}
			/*
			@param allPage
			*/
			private long _allPage;
			public long allPage {
				get{ return this._allPage; }
				set { 
					this.has_field.set_field (1, true);
					this._allPage = value; 
				}
			}
			public bool HasAllPage{
				get{ 
					return this.has_field.has_field (1);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					// Decoding rebuilds every key from the entry's subGroup, so a key that differs
					// from its entry's subGroup does not come back the same on the receiving side.
					this.serialize.write_obj<long ,ShopBooth_GetAllShopBoothType.response.ShopBoothTypeInfo>(this.shopBoothTypeInfo, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.allPage, 1);
				}
				return this.serialize.close ();
			}

			/// <summary>
			/// Element type of the response map. Its subGroup on tag 0 becomes the dictionary key
			/// when the response is decoded, and num sits on tag 1.
			/// </summary>
			public class ShopBoothTypeInfo : SprotoTypeBase
            {
				private static int max_field_count = 2;
				public ShopBoothTypeInfo() : base(max_field_count)
				{
				}

				public ShopBoothTypeInfo(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}

				protected override void decode ()
				{
					int tag = -1;
					// Same tag loop as the outer messages: it ends at -1, and unknown tags inside
					// an entry are skipped.
					while(-1 != (tag = this.deserialize.read_tag()))
					{
						switch (tag) {
							case 0:{
								this.subGroup = this.deserialize.read_integer();
							}
							break;
							case 1:{
								this.num = this.deserialize.read_integer();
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
				@param subGroup
				*/
				private long _subGroup;
				public long subGroup {
					get{ return this._subGroup; }
					set { 
						this.has_field.set_field (0, true);
						this._subGroup = value; 
					}
				}
				public bool HasSubGroup{
					get{ 
						return this.has_field.has_field (0);
					}
				}
				/*
				@param num
				*/
				private long _num;
				public long num {
					get{ return this._num; }
					set { 
						this.has_field.set_field (1, true);
						this._num = value; 
					}
				}
				public bool HasNum{
					get{ 
						return this.has_field.has_field (1);
					}
				}

				/// <summary>
				/// Writes subGroup and then num, each only if it was set.
				/// </summary>
				public override int encode (SprotoStream stream)
				{
					this.serialize.open (stream);
					if (this.has_field.has_field (0)) {
						this.serialize.write_integer (this.subGroup, 0);
					}
					if (this.has_field.has_field (1)) {
						this.serialize.write_integer (this.num, 1);
					}
					return this.serialize.close ();
				}
			}
		}
	}
}
