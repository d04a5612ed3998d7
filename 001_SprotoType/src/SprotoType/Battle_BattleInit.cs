/*
 * Wraps a single BattleSceneInfo object in a request, read with read_obj and written with
 * write_obj at wire tag 1.
 */
namespace SprotoType {
	public class Battle_BattleInit {
		public Battle_BattleInit() {
		}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Two presence bits are reserved but only bit 0 is used, and it maps to wire tag 1. A
			/// tag 0 in the buffer falls to the default branch and is skipped.
			/// </summary>
			private static int max_field_count = 2;
			public request() : base(max_field_count) {
			}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 1:
						battleScene = deserialize.read_obj<BattleSceneInfo> ();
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
					serialize.write_obj(battleScene, 1);
				}
				return serialize.close();
			}
			private BattleSceneInfo _battleScene;
			public BattleSceneInfo battleScene {
				set {
					has_field.set_field(0, true);
					_battleScene = value;
				}
				get {
					return _battleScene;
				}
			}
			public bool HasBattleScene {
				get {
					return has_field.has_field (0);
				}
			}
		}
	}
}
