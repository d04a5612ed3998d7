/*
 * Defines the request and response messages of one call, and both carry the same two optional
 * integers on tags 0 and 1. A message is either built empty and filled through its setters, or
 * built from a received byte buffer, which the constructor decodes at once. Each setter raises a
 * flag for its tag in the base class's has_field. encode writes only flagged fields, and decode
 * assigns through the same setters, so a decoded message reports exactly the tags it received.
 */
using Sproto;

namespace SprotoType
{
	public class ShopBooth_FouceGoods {
		public class request : SprotoTypeBase
		{
			/// <summary>
			/// Passed to the base constructor as the field count; it matches the two tags used
			/// here, 0 and 1.
			/// </summary>
			private static int max_field_count = 2;
			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode ()
			{
				int tag = -1;
				// read_tag returns -1 once no fields remain. A tag other than 0 or 1 has its
				// payload skipped by read_unknow_data, so the fields after it still decode.
				while(-1 != (tag = this.deserialize.read_tag()))
				{
					switch (tag) {
						case 0:{
							this.goodsIndex = this.deserialize.read_integer();
						}
						break;
						case 1:{
							this.fouceType = this.deserialize.read_integer();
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
			@param goodsIndex
			*/
			private long _goodsIndex;
			/// <summary>
			/// An unset field reads as 0, the long default; HasGoodsIndex tells an explicit 0 apart
			/// from an absent field.
			/// </summary>
			public long goodsIndex {
				get{ return this._goodsIndex; }
				set { 
					this.has_field.set_field (0, true);
					this._goodsIndex = value; 
				}
			}
			public bool HasGoodsIndex{
				get{ 
					return this.has_field.has_field (0);
				}
			}
			/*
			@param fouceType
			*/
			private long _fouceType;
			public long fouceType {
				get{ return this._fouceType; }
				set { 
					this.has_field.set_field (1, true);
					this._fouceType = value; 
				}
			}
			public bool HasFouceType{
				get{ 
					return this.has_field.has_field (1);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				// Fields go out in ascending tag order and only when flagged, so an untouched
				// message writes no fields; the method returns whatever close reports.
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.goodsIndex, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.fouceType, 1);
				}
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// Same layout as the request, tag for tag, so the two values come back on the same tags 0
		/// and 1.
		/// </summary>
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
							this.goodsIndex = this.deserialize.read_integer();
						}
						break;
						case 1:{
							this.fouceType = this.deserialize.read_integer();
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
			@param goodsIndex
			*/
			private long _goodsIndex;
			public long goodsIndex {
				get{ return this._goodsIndex; }
				set { 
					this.has_field.set_field (0, true);
					this._goodsIndex = value; 
				}
			}
			public bool HasGoodsIndex{
				get{ 
					return this.has_field.has_field (0);
				}
			}
			/*
			@param fouceType
			*/
			private long _fouceType;
			public long fouceType {
				get{ return this._fouceType; }
				set { 
					this.has_field.set_field (1, true);
					this._fouceType = value; 
				}
			}
			public bool HasFouceType{
				get{ 
					return this.has_field.has_field (1);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.goodsIndex, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.fouceType, 1);
				}
				return this.serialize.close ();
			}
		}
	}
}
