/*
 * A request with a requester id at tag 0 and a name string at tag 1. Encode writes each field only
 * when its property was assigned. Decode assigns through the same setters, so HasRequestRid and
 * HasName reflect what the buffer held.
 */
namespace SprotoType {
	public class Battle_BattlePvPRequest {
		public Battle_BattlePvPRequest() {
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
						requestRid = deserialize.read_integer ();
						break; 
						case 1:
						// If tag 1 is absent from the buffer, name stays null and HasName stays
						// false.
						name = deserialize.read_string ();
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
					serialize.write_integer(requestRid, 0);
				}
				if (has_field.has_field (1)) {
					serialize.write_string(name, 1);
				}
				return serialize.close();
			}
			private long _requestRid;
			public long requestRid {
				set {
					has_field.set_field(0, true);
					_requestRid = value;
				}
				get {
					return _requestRid;
				}
			}
			public bool HasRequestRid {
				get {
					return has_field.has_field (0);
				}
			}
			private string _name;
			public string name {
				set {
					// The presence bit, not a null check, decides whether encode writes the name.
					has_field.set_field(1, true);
					_name = value;
				}
				get {
					return _name;
				}
			}
			public bool HasName {
				get {
					return has_field.has_field (1);
				}
			}
		}
	}
}
