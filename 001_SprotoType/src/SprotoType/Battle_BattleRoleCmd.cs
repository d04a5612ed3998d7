/*
 * Encodes a command with twelve fields at wire tags 0 to 11: cmdType, argument strings, a target
 * and role type, changeCmd, a parallel group of pet command fields, isAuto as an integer, and
 * realRid. Presence bit i matches tag i throughout. Any subset of fields can be sent, and encode
 * writes exactly the assigned ones in ascending tag order. Decoding assigns through the setters,
 * so afterward the Has properties say which tags the buffer held.
 */
namespace SprotoType {
	public class Battle_BattleRoleCmd {
		public Battle_BattleRoleCmd() {
		}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Twelve bits, indices 0 to 11, one per tag. Adding a field needs a larger count here,
			/// a new case in decode and a new guarded write in encode, all using the same index.
			/// </summary>
			private static int max_field_count = 12;
			public request() : base(max_field_count) {
			}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				// Tags may arrive in any order, and each case just assigns the matching property.
				// A repeated tag overwrites the earlier value.
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
						case 0:
						cmdType = deserialize.read_integer ();
						break; 
						case 1:
						// An absent string tag leaves its property null, not empty.
						cmdArg = deserialize.read_string ();
						break; 
						case 2:
						cmdTarget = deserialize.read_integer ();
						break; 
						case 3:
						roleType = deserialize.read_integer ();
						break; 
						case 4:
						cmdArgEx = deserialize.read_string ();
						break; 
						case 5:
						changeCmd = deserialize.read_string ();
						break; 
						case 6:
						// Tags 6 to 9 mirror tags 0, 1, 2 and 4 for the pet command: type,
						// argument, target and extra argument.
						petcmdType = deserialize.read_integer ();
						break; 
						case 7:
						petcmdArg = deserialize.read_string ();
						break; 
						case 8:
						petcmdTarget = deserialize.read_integer ();
						break; 
						case 9:
						petcmdArgEx = deserialize.read_string ();
						break; 
						case 10:
						// isAuto is read as an integer, not a boolean, so any long value the
						// sender wrote is kept as is.
						isAuto = deserialize.read_integer ();
						break; 
						case 11:
						realRid = deserialize.read_integer ();
						break; 
					default:
						// Tags 12 and above are skipped without affecting the fields already read.
						deserialize.read_unknow_data ();
						break; 
					}
				}
			}
			public override int encode(Sproto.SprotoStream stream) {
				serialize.open(stream);
				// Each block is independent. For example, setting only cmdType and cmdTarget
				// writes tags 0 and 2 and nothing else.
				if (has_field.has_field (0)) {
					serialize.write_integer(cmdType, 0);
				}
				if (has_field.has_field (1)) {
					serialize.write_string(cmdArg, 1);
				}
				if (has_field.has_field (2)) {
					serialize.write_integer(cmdTarget, 2);
				}
				if (has_field.has_field (3)) {
					serialize.write_integer(roleType, 3);
				}
				if (has_field.has_field (4)) {
					serialize.write_string(cmdArgEx, 4);
				}
				if (has_field.has_field (5)) {
					serialize.write_string(changeCmd, 5);
				}
				if (has_field.has_field (6)) {
					serialize.write_integer(petcmdType, 6);
				}
				if (has_field.has_field (7)) {
					serialize.write_string(petcmdArg, 7);
				}
				if (has_field.has_field (8)) {
					serialize.write_integer(petcmdTarget, 8);
				}
				if (has_field.has_field (9)) {
					serialize.write_string(petcmdArgEx, 9);
				}
				if (has_field.has_field (10)) {
					serialize.write_integer(isAuto, 10);
				}
				if (has_field.has_field (11)) {
					serialize.write_integer(realRid, 11);
				}
				return serialize.close();
			}
			private long _cmdType;
			public long cmdType {
				set {
					has_field.set_field(0, true);
					_cmdType = value;
				}
				get {
					return _cmdType;
				}
			}
			public bool HasCmdType {
				get {
					return has_field.has_field (0);
				}
			}
			private string _cmdArg;
			public string cmdArg {
				set {
					has_field.set_field(1, true);
					_cmdArg = value;
				}
				get {
					return _cmdArg;
				}
			}
			public bool HasCmdArg {
				get {
					return has_field.has_field (1);
				}
			}
			private long _cmdTarget;
			public long cmdTarget {
				set {
					has_field.set_field(2, true);
					_cmdTarget = value;
				}
				get {
					return _cmdTarget;
				}
			}
			public bool HasCmdTarget {
				get {
					return has_field.has_field (2);
				}
			}
			private long _roleType;
			public long roleType {
				set {
					has_field.set_field(3, true);
					_roleType = value;
				}
				get {
					return _roleType;
				}
			}
			public bool HasRoleType {
				get {
					return has_field.has_field (3);
				}
			}
			private string _cmdArgEx;
			public string cmdArgEx {
				set {
					has_field.set_field(4, true);
					_cmdArgEx = value;
				}
				get {
					return _cmdArgEx;
				}
			}
			public bool HasCmdArgEx {
				get {
					return has_field.has_field (4);
				}
			}
			private string _changeCmd;
			public string changeCmd {
				set {
					has_field.set_field(5, true);
					_changeCmd = value;
				}
				get {
					return _changeCmd;
				}
			}
			public bool HasChangeCmd {
				get {
					return has_field.has_field (5);
				}
			}
			private long _petcmdType;
			public long petcmdType {
				set {
					has_field.set_field(6, true);
					_petcmdType = value;
				}
				get {
					return _petcmdType;
				}
			}
			public bool HasPetcmdType {
				get {
					return has_field.has_field (6);
				}
			}
			private string _petcmdArg;
			public string petcmdArg {
				set {
					has_field.set_field(7, true);
					_petcmdArg = value;
				}
				get {
					return _petcmdArg;
				}
			}
			public bool HasPetcmdArg {
				get {
					return has_field.has_field (7);
				}
			}
			private long _petcmdTarget;
			public long petcmdTarget {
				set {
					has_field.set_field(8, true);
					_petcmdTarget = value;
				}
				get {
					return _petcmdTarget;
				}
			}
			public bool HasPetcmdTarget {
				get {
					return has_field.has_field (8);
				}
			}
			private string _petcmdArgEx;
			public string petcmdArgEx {
				set {
					has_field.set_field(9, true);
					_petcmdArgEx = value;
				}
				get {
					return _petcmdArgEx;
				}
			}
			public bool HasPetcmdArgEx {
				get {
					return has_field.has_field (9);
				}
			}
			private long _isAuto;
			public long isAuto {
				set {
					// Like every setter here, this one only ever sets a bit to true; these
					// properties offer no way to clear presence once it is set.
					has_field.set_field(10, true);
					_isAuto = value;
				}
				get {
					return _isAuto;
				}
			}
			public bool HasIsAuto {
				get {
					return has_field.has_field (10);
				}
			}
			private long _realRid;
			public long realRid {
				set {
					has_field.set_field(11, true);
					_realRid = value;
				}
				get {
					return _realRid;
				}
			}
			public bool HasRealRid {
				get {
					return has_field.has_field (11);
				}
			}
		}
	}
}
