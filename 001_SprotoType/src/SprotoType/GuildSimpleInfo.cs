/*
 * A message that declares no fields: the byte constructor reads and discards every tag, and encode
 * writes an empty body.
 */
namespace SprotoType {
	public class GuildSimpleInfo : Sproto.SprotoTypeBase {
		private static int max_field_count = 0;

		public GuildSimpleInfo () : base(max_field_count) {}

		public GuildSimpleInfo (byte[] data) : base(max_field_count, data) {
			this.decode ();
		}

		protected override void decode () {
			int tag = -1;
			while (-1 != (tag = base.deserialize.read_tag ())) {
				switch (tag) {
				default:
					base.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (Sproto.SprotoStream stream) {
			base.serialize.open (stream);

			return base.serialize.close ();
		}
	}
}
