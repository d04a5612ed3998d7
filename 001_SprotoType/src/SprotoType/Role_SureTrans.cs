/*
 * Request with no fields: a count of 0 is passed to the base, decode consumes and discards every
 * incoming tag, and encode writes an empty message between open and close.
 */
using Sproto;

namespace SprotoType { 
public class Role_SureTrans
{
    public Role_SureTrans ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 0;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}



		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			return this.serialize.close ();
		}
    }
}
}
