/*
 * Carries one integer, turn, at wire tag 0, with the usual presence bit that encode checks before
 * writing it.
 */
namespace SprotoType {
	public class Battle_BattlePlayOver {
		public Battle_BattlePlayOver() {
		}
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;
			public request() : base(max_field_count) {
			}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
						turn = deserialize.read_integer ();
						break; 
					default:
						deserialize.read_unknow_data ();
						break; 
					}
				}
			}
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open(stream);
				if (has_field.has_field (0)) {
					serialize.write_integer(turn, 0);
				}
				return serialize.close();
			}
			private long _turn;
			public long turn {
				set {
					// Setting turn, even to 0, marks it present. A request decoded from a buffer
					// without tag 0 reports HasTurn false and turn 0.
					has_field.set_field(0, true);
					_turn = value;
				}
				get {
					return _turn;
				}
			}
			public bool HasTurn {
				get {
					return has_field.has_field (0);
				}
			}
		}
	}
}
