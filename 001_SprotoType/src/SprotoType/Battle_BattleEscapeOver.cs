/*
 * Defines a request with no fields. Decode reads and discards every tag in the buffer, and encode
 * opens and closes the stream without writing anything, so the message carries no data.
 */
namespace SprotoType {
	public class Battle_BattleEscapeOver {
		public Battle_BattleEscapeOver() {
		}
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 0;
			public request() : base(max_field_count) {
			}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					default:
						deserialize.read_unknow_data ();
						break; 
					}
				}
			}
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open(stream);
				return serialize.close();
			}
		}
	}
}
