/*
 * Defines a request carrying manorId on tag 0 and a response holding a list of FamilyBattleInfo
 * records on tag 0. FamilyBattleInfo, nested in the response, defines no fields, so each element
 * decodes to an empty record and encodes as one. The list therefore keeps only how many elements
 * there are. The response decodes its list with read_obj_list and writes it back with write_obj
 * when the property is marked.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Guild_GetFamilyBattleInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private long _manorId;
			public long manorId {
				get { return _manorId; }
				set { base.has_field.set_field (0, true); _manorId = value; }
			}
			public bool HasManorId {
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
						this.manorId = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.manorId, 0);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			public class FamilyBattleInfo : Sproto.SprotoTypeBase {
				/// <summary>
				/// No slots: decode skips whatever fields a peer sends for an element, and encode
				/// writes none.
				/// </summary>
				private static int max_field_count = 0;

				public FamilyBattleInfo () : base(max_field_count) {}

				public FamilyBattleInfo (byte[] data) : base(max_field_count, data) {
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

				public override int encode (Sproto.SprotoStream stream) {
					base.serialize.open (stream);

					return base.serialize.close ();
				}
			}

			private List<FamilyBattleInfo> _familyBattleInfos;
			public List<FamilyBattleInfo> familyBattleInfos {
				get { return _familyBattleInfos; }
				set { base.has_field.set_field (0, true); _familyBattleInfos = value; }
			}
			public bool HasFamilyBattleInfos {
				get { return base.has_field.has_field (0); }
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
						// Replaces any earlier list with a newly built one, creating one
						// FamilyBattleInfo per nested record on tag 0.
						this.familyBattleInfos = base.deserialize.read_obj_list<FamilyBattleInfo> ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Only a list assigned through the property reaches write_obj, so a fresh response
				// encodes with no tag 0.
				if (base.has_field.has_field (0)) {
					base.serialize.write_obj (this.familyBattleInfos, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
