/*
 * Carries a dictionary of BattleRoleInfo objects at wire tag 0, keyed by each entry's rolePos when
 * decoded.
 */
using System.Collections.Generic;
namespace SprotoType {
	public class Battle_BattleRoleInfo {
		public Battle_BattleRoleInfo() {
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
						// The delegate supplies the key, so decoded entries are filed by rolePos.
						// For example, entries at positions 1 and 4 become keys 1 and 4.
						battleRoleInfo = deserialize.read_map<long, BattleRoleInfo> (
							delegate(BattleRoleInfo v) {
								return v.rolePos;
							}
						);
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
					// The whole dictionary goes to write_obj. Keeping its keys equal to each
					// value's rolePos makes it match what decode rebuilds.
					serialize.write_obj(battleRoleInfo, 0);
				}
				return serialize.close();
			}
			private System.Collections.Generic.Dictionary<long, BattleRoleInfo> _battleRoleInfo;
			public System.Collections.Generic.Dictionary<long, BattleRoleInfo> battleRoleInfo {
				set {
					has_field.set_field(0, true);
					_battleRoleInfo = value;
				}
				get {
					return _battleRoleInfo;
				}
			}
			public bool HasBattleRoleInfo {
				get {
					return has_field.has_field (0);
				}
			}
		}
	}
}
