/*
 * Defines the Role_RoleInfoList request, which carries a list of RoleAttr objects at tag 0. Decode
 * reads the list with read_obj_list<RoleAttr>, and encode passes the whole list to write_obj when
 * field 0 has been set.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Role_RoleInfoList {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private List<RoleAttr> _roleAttr;
			public List<RoleAttr> roleAttr {
				get { return _roleAttr; }
				// Replacing the list sets the presence bit. Adding items to the existing list goes
				// through the getter and does not set it.
				set { base.has_field.set_field (0, true); _roleAttr = value; }
			}
			public bool HasRoleAttr {
				get { return base.has_field.has_field (0); }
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
						this.roleAttr = base.deserialize.read_obj_list<RoleAttr> ();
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
					// The same write_obj name is used as for a single object, but here it receives
					// a List<RoleAttr> under tag 0, matching the read_obj_list call in decode.
					base.serialize.write_obj (this.roleAttr, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
