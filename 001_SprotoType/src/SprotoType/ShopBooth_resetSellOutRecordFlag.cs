/*
 * Defines the ShopBooth_resetSellOutRecordFlag message as a request with no fields and no response
 * class: encode only opens and closes the serializer, and decode skips every tag it meets.
 */
namespace SprotoType
{
	public class ShopBooth_resetSellOutRecordFlag
	{
		public ShopBooth_resetSellOutRecordFlag()
		{
		}
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;
			
			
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
				
				// Any tag in the buffer is discarded, since this request defines none.
				while (-1 != (tagnumber = this.deserialize.read_tag()))
				{
					switch (tagnumber)
					{
						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}
			
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open(stream);
				
				return this.serialize.close();
			}
			
		} // public class request : Sproto.SprotoTypeBase
		
	} // public class ShopBooth_resetSellOutRecordFlag
}
