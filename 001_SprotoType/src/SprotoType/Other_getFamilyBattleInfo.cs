/*
 * Pairs an empty Sproto request with a response that returns a list of FamilyBattleType objects
 * and an isOK flag. The response decodes tag 0 with read_obj_list and tag 1 with read_boolean, and
 * encodes its flagged fields under the same tags. Its byte[] constructor decodes at once.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Other_getFamilyBattleInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 0;

			public request () : base(max_field_count) {}

			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Nothing is written here because the request has no fields.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private List<FamilyBattleType> _familyBattleInfo;
			public List<FamilyBattleType> familyBattleInfo {
				get { return _familyBattleInfo; }
				// The list is stored by reference and flagged on assignment, so entries added
				// later are encoded as long as the same list is still held.
				set { base.has_field.set_field (0, true); _familyBattleInfo = value; }
			}
			public bool HasFamilyBattleInfo {
				get { return base.has_field.has_field (0); }
			}

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set { base.has_field.set_field (1, true); _isOK = value; }
			}
			public bool HasIsOK {
				get { return base.has_field.has_field (1); }
			}

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.familyBattleInfo = base.deserialize.read_obj_list<FamilyBattleType> ();
						break;
					case 1:
						this.isOK = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// If only isOK was set, then after decoding HasFamilyBattleInfo reads false and
				// familyBattleInfo stays null, so check HasFamilyBattleInfo before iterating.
				if (base.has_field.has_field (0)) {
					base.serialize.write_obj (this.familyBattleInfo, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.isOK, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
