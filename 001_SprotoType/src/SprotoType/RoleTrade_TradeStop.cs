/*
 * Defines a request with no fields: encode opens and closes the stream with nothing written, and
 * decode only skips any tags it finds, so the message holds no data.
 */
using Sproto;

namespace SprotoType
{
	public class RoleTrade_TradeStop
	{
		public RoleTrade_TradeStop()
		{
		}

		public class request : SprotoTypeBase
		{
			private static int max_field_count = 0;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }



			protected override void decode()
			{
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ()))
				{
					switch (tag) {
						default:
							deserialize.read_unknow_data ();
							break;
					}
				}
			}

			public override int encode (SprotoStream stream)
			{
				serialize.open (stream);



				return serialize.close ();
			}
		}
	}
}
