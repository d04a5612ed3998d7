/*
 * Defines a call whose request sends one integer on tag 0 and whose response returns one boolean
 * on tag 0. Each class flags its field when it is set and writes it only if flagged. The
 * byte-array constructor decodes the buffer at once.
 */
using Sproto;

namespace SprotoType
{
	public class ShopBooth_GetSelledGoodsPrice {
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
							this.goodsIndex = this.deserialize.read_integer();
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

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				// If goodsIndex was never assigned, the request goes out empty, even though the
				// property reads 0.
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.goodsIndex, 0);
				}
				return this.serialize.close ();
			}
		}

		public class response : SprotoTypeBase
		{
			/// <summary>
			/// One field, tag 0.
			/// </summary>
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
							// If tag 0 is missing, result stays false and HasResult stays false;
							// check HasResult to tell "not sent" apart from an explicit false.
							this.result = this.deserialize.read_boolean();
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
			@param result
			*/
			private bool _result;
			public bool result {
				get{ return this._result; }
				set { 
					this.has_field.set_field (0, true);
					this._result = value; 
				}
			}
			public bool HasResult{
				get{ 
					return this.has_field.has_field (0);
				}
			}

			public override int encode (SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					// Written with write_boolean to match read_boolean on decode. This tag 0 holds
					// a boolean, while the request's tag 0 holds an integer.
					this.serialize.write_boolean (this.result, 0);
				}
				return this.serialize.close ();
			}
		}
	}
}
