/*
 * Holds a request with one optional integer, targetRid, at wire tag 0. Decoding a buffer fills it,
 * and encoding writes it only when it was assigned.
 */
namespace SprotoType {
	public class Battle_BattleCreatePvP {
		public Battle_BattleCreatePvP() {
		}
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;
			public request() : base(max_field_count) {
			}
			/// <summary>
			/// Decodes at once, so a request built from a buffer is fully populated when the
			/// constructor returns.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
						targetRid = deserialize.read_integer ();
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
					serialize.write_integer(targetRid, 0);
				}
				return serialize.close();
			}
			private long _targetRid;
			public long targetRid {
				set {
					// Any assignment, including 0, marks tag 0 present. The getter returns 0 both
					// when the field is unset and when it is set to 0, so only HasTargetRid tells
					// the two apart.
					has_field.set_field(0, true);
					_targetRid = value;
				}
				get {
					return _targetRid;
				}
			}
			public bool HasTargetRid {
				get {
					return has_field.has_field (0);
				}
			}
		}
	}
}
