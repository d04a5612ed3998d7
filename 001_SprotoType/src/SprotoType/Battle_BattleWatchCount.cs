/*
 * Sends a count at tag 0 and a boolean at tag 1, each guarded by its own presence bit, so either
 * can be sent alone.
 */
namespace SprotoType {
	public class Battle_BattleWatchCount {
		public Battle_BattleWatchCount() {
		}
		public class request : Sproto.SprotoTypeBase {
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
						case 0:
						watchCount = deserialize.read_integer ();
						break; 
						case 1:
						// When tag 1 is absent the property stays false. HasWatchBulletScreen
						// distinguishes that case from an explicit false.
						watchBulletScreen = deserialize.read_boolean ();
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
					serialize.write_integer(watchCount, 0);
				}
				// For example, setting only watchCount to 5 encodes tag 0 alone and omits the
				// boolean.
				if (has_field.has_field (1)) {
					serialize.write_boolean(watchBulletScreen, 1);
				}
				return serialize.close();
			}
			private long _watchCount;
			public long watchCount {
				set {
					has_field.set_field(0, true);
					_watchCount = value;
				}
				get {
					return _watchCount;
				}
			}
			public bool HasWatchCount {
				get {
					return has_field.has_field (0);
				}
			}
			private bool _watchBulletScreen;
			public bool watchBulletScreen {
				set {
					has_field.set_field(1, true);
					_watchBulletScreen = value;
				}
				get {
					return _watchBulletScreen;
				}
			}
			public bool HasWatchBulletScreen {
				get {
					return has_field.has_field (1);
				}
			}
		}
	}
}
