/*
 * Request and reply for a detail query. The request names its target with two optional longs, and
 * the reply carries up to three nested structures: RoleAttr, ItemInfo and PetInfo. Each nested
 * value is read with read_obj and written with write_obj, so its own encode and decode handle the
 * inner fields. Presence rules match the other messages: only setters mark a tag, and only marked
 * tags are encoded.
 */
namespace SprotoType {
	public partial class Rank_GetRankDetailInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			/// <summary>
			/// Tag 0, written only when assigned.
			/// </summary>
			private long _showRid;
			public long showRid {
				get { return _showRid; }
				set { base.has_field.set_field (0, true); _showRid = value; }
			}
			public bool HasShowRid {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// Tag 1; either target field can be sent without the other.
			/// </summary>
			private long _showPetUniqueIndex;
			public long showPetUniqueIndex {
				get { return _showPetUniqueIndex; }
				set { base.has_field.set_field (1, true); _showPetUniqueIndex = value; }
			}
			public bool HasShowPetUniqueIndex {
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
						this.showRid = base.deserialize.read_integer ();
						break;
					case 1:
						this.showPetUniqueIndex = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.showRid, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.showPetUniqueIndex, 1);
				}

				return base.serialize.close ();
			}
		}

		/// <summary>
		/// Three tags for the three nested structures, each optional on its own.
		/// </summary>
		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

			/// <summary>
			/// Assigning null still marks tag 0 present, so encode will try to write it.
			/// </summary>
			private RoleAttr _roleAttr;
			public RoleAttr roleAttr {
				get { return _roleAttr; }
				set { base.has_field.set_field (0, true); _roleAttr = value; }
			}
			public bool HasRoleAttr {
				get { return base.has_field.has_field (0); }
			}

			private ItemInfo _itemInfo;
			public ItemInfo itemInfo {
				get { return _itemInfo; }
				set { base.has_field.set_field (1, true); _itemInfo = value; }
			}
			public bool HasItemInfo {
				get { return base.has_field.has_field (1); }
			}

			private PetInfo _petInfo;
			public PetInfo petInfo {
				get { return _petInfo; }
				set { base.has_field.set_field (2, true); _petInfo = value; }
			}
			public bool HasPetInfo {
				get { return base.has_field.has_field (2); }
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
						// read_obj builds a fresh RoleAttr from the nested bytes under this tag.
						this.roleAttr = base.deserialize.read_obj<RoleAttr> ();
						break;
					case 1:
						this.itemInfo = base.deserialize.read_obj<ItemInfo> ();
						break;
					case 2:
						this.petInfo = base.deserialize.read_obj<PetInfo> ();
						break;
					default:
						// Skipping unknown tags keeps later known tags readable.
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					// write_obj hands the nested object to its own encoding under tag 0.
					base.serialize.write_obj (this.roleAttr, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_obj (this.itemInfo, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_obj (this.petInfo, 2);
				}

				return base.serialize.close ();
			}
		}
	}
}
