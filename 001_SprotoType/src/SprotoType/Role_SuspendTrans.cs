/*
 * Field-less request: with a count of 0, decode discards every tag it reads through
 * read_unknow_data, and encode only opens and closes the serializer, yielding an empty message.
 */
using Sproto;

namespace SprotoType { 
public class Role_SuspendTrans
{
    public Role_SuspendTrans ()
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
