/*
 * Fieldless request: encode writes an empty structure, and decode skips every tag because none is
 * known. Every encoded instance is therefore the same.
 */
namespace SprotoType {
	public partial class ReCharge_GetGrowReward {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 0;

			/// <summary>
			/// Zero fields means the presence bitmap is empty.
			/// </summary>
			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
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
}
