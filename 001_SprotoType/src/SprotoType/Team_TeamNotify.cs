/*
 * Notification message with three optional fields: a long notifyOperate at tag 0, a bool result at
 * tag 1 and a list of RoleAttr at tag 2. Setters flag presence in has_field, and decode routes
 * each tag back through those setters, so a decoded object reports Has* only for tags present in
 * the data. Encode writes the flagged fields in tag order.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Team_TeamNotify {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

			private long _notifyOperate;
			public long notifyOperate {
				get { return _notifyOperate; }
				set { base.has_field.set_field (0, true); _notifyOperate = value; }
			}
			public bool HasNotifyOperate {
				get { return base.has_field.has_field (0); }
			}

			private bool _result;
			public bool result {
				get { return _result; }
				set { base.has_field.set_field (1, true); _result = value; }
			}
			public bool HasResult {
				get { return base.has_field.has_field (1); }
			}

			private List<RoleAttr> _teamInfos;
			public List<RoleAttr> teamInfos {
				get { return _teamInfos; }
				// Only the list reference is stored, and assigning null still marks the field
				// present.
				set { base.has_field.set_field (2, true); _teamInfos = value; }
			}
			public bool HasTeamInfos {
				get { return base.has_field.has_field (2); }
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
						this.notifyOperate = base.deserialize.read_integer ();
						break;
					case 1:
						this.result = base.deserialize.read_boolean ();
						break;
					case 2:
						// A list needs no key selector, unlike read_map, so elements come back in
						// the order read_obj_list returns them.
						this.teamInfos = base.deserialize.read_obj_list<RoleAttr> ();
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
					base.serialize.write_integer (this.notifyOperate, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.result, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_obj (this.teamInfos, 2);
				}

				return base.serialize.close ();
			}
		}
	}
}
