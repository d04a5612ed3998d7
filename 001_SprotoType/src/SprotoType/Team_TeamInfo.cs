/*
 * Wire message carrying a sync flag and a dictionary of TeamInfo entries. Each property setter
 * marks its slot in base.has_field, and encode writes only the marked slots under their tags. The
 * byte-array constructor fills the object by running decode over the data.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Team_TeamInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private bool _syncFlag;
			public bool syncFlag {
				get { return _syncFlag; }
				set { base.has_field.set_field (0, true); _syncFlag = value; }
			}
			public bool HasSyncFlag {
				get { return base.has_field.has_field (0); }
			}

			private Dictionary<long, TeamInfo> _teamMembers;
			public Dictionary<long, TeamInfo> teamMembers {
				get { return _teamMembers; }
				set { base.has_field.set_field (1, true); _teamMembers = value; }
			}
			public bool HasTeamMembers {
				get { return base.has_field.has_field (1); }
			}

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.syncFlag = base.deserialize.read_boolean ();
						break;
					case 1:
						// Dictionary keys are not read from the data here; each decoded TeamInfo
						// supplies its own key through teamPos, so entries built for encoding
						// should be keyed by that same value.
						this.teamMembers = base.deserialize.read_map<long, TeamInfo> (v => v.teamPos);
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.syncFlag, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_obj (this.teamMembers, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
