/*
 * Defines a request carrying manorId on tag 0 and a response holding a list of FamilyBattleList
 * records plus an integer videosMaxPage. Each record has five fields on tags 0 to 4: leftRid,
 * leftName, leftHeadId, rightName and rightHeadId. The response keeps the record list on tag 0 and
 * videosMaxPage on tag 1. Setters mark presence slots, decoding routes every value through those
 * setters, and encode writes only marked slots in rising tag order. The list's elements are
 * encoded and decoded by FamilyBattleList's own methods.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Guild_GetFamilyBattleList {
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
			private static int max_field_count = 2;

			public class FamilyBattleList : Sproto.SprotoTypeBase {
				/// <summary>
				/// Five slots, matching tags 0 through 4. Slot and tag numbers are the same
				/// throughout this record.
				/// </summary>
				private static int max_field_count = 5;

				private long _leftRid;
				public long leftRid {
					get { return _leftRid; }
					set { base.has_field.set_field (0, true); _leftRid = value; }
				}
				public bool HasLeftRid {
					get { return base.has_field.has_field (0); }
				}

				/// <summary>
				/// leftName and rightName are the record's only strings. decode fills them with
				/// read_string, and encode writes them with write_string.
				/// </summary>
				private string _leftName;
				public string leftName {
					get { return _leftName; }
					set { base.has_field.set_field (1, true); _leftName = value; }
				}
				public bool HasLeftName {
					get { return base.has_field.has_field (1); }
				}

				private long _leftHeadId;
				public long leftHeadId {
					get { return _leftHeadId; }
					set { base.has_field.set_field (2, true); _leftHeadId = value; }
				}
				public bool HasLeftHeadId {
					get { return base.has_field.has_field (2); }
				}

				private string _rightName;
				public string rightName {
					get { return _rightName; }
					set { base.has_field.set_field (3, true); _rightName = value; }
				}
				public bool HasRightName {
					get { return base.has_field.has_field (3); }
				}

				private long _rightHeadId;
				public long rightHeadId {
					get { return _rightHeadId; }
					set { base.has_field.set_field (4, true); _rightHeadId = value; }
				}
				public bool HasRightHeadId {
					get { return base.has_field.has_field (4); }
				}

				public FamilyBattleList () : base(max_field_count) {}

				public FamilyBattleList (byte[] data) : base(max_field_count, data) {
					this.decode ();
				}

				/// <summary>
				/// Fields are matched by tag, not by position. For example, a buffer holding only
				/// tags 1 and 4 sets leftName and rightHeadId and leaves the other three Has flags
				/// false.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = base.deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.leftRid = base.deserialize.read_integer ();
							break;
						case 1:
							this.leftName = base.deserialize.read_string ();
							break;
						case 2:
							this.leftHeadId = base.deserialize.read_integer ();
							break;
						case 3:
							this.rightName = base.deserialize.read_string ();
							break;
						case 4:
							this.rightHeadId = base.deserialize.read_integer ();
							break;
						default:
							base.deserialize.read_unknow_data ();
							break;
						}
					}
				}

				/// <summary>
				/// Writes tags 0 to 4 in rising order and skips unmarked ones. With only leftRid
				/// and rightName set, the record holds tags 0 and 3.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					base.serialize.open (stream);

					if (base.has_field.has_field (0)) {
						base.serialize.write_integer (this.leftRid, 0);
					}

					if (base.has_field.has_field (1)) {
						base.serialize.write_string (this.leftName, 1);
					}

					if (base.has_field.has_field (2)) {
						base.serialize.write_integer (this.leftHeadId, 2);
					}

					if (base.has_field.has_field (3)) {
						base.serialize.write_string (this.rightName, 3);
					}

					if (base.has_field.has_field (4)) {
						base.serialize.write_integer (this.rightHeadId, 4);
					}

					return base.serialize.close ();
				}
			}

			/// <summary>
			/// Tag 0 of the response. decode replaces the whole list with a new one from
			/// read_obj_list.
			/// </summary>
			private List<FamilyBattleList> _familyBattleLists;
			public List<FamilyBattleList> familyBattleLists {
				get { return _familyBattleLists; }
				set { base.has_field.set_field (0, true); _familyBattleLists = value; }
			}
			public bool HasFamilyBattleLists {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// Integer on tag 1 with its own mark. Nothing here compares it with the length of the
			/// list.
			/// </summary>
			private long _videosMaxPage;
			public long videosMaxPage {
				get { return _videosMaxPage; }
				set { base.has_field.set_field (1, true); _videosMaxPage = value; }
			}
			public bool HasVideosMaxPage {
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
						// Each nested record is decoded by FamilyBattleList's own decode, so
						// unknown tags inside an element are skipped there rather than here.
						this.familyBattleLists = base.deserialize.read_obj_list<FamilyBattleList> ();
						break;
					case 1:
						this.videosMaxPage = base.deserialize.read_integer ();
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
					// Each element is written through FamilyBattleList.encode, so only the fields
					// marked on that element appear inside it.
					base.serialize.write_obj (this.familyBattleLists, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.videosMaxPage, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
