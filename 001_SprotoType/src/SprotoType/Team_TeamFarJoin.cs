/*
 * The request sends two optional integers, type and map. The response returns a list of
 * TeamFarJoin entries plus a type value. Each entry is its own sproto record with rid, name, num
 * and imageId at tags 0 to 3. It is decoded through read_obj_list and written back through
 * write_obj. The request and response number their fields independently, so type sits at tag 0 in
 * the request but at tag 1 in the response, where tag 0 holds the list.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Team_TeamFarJoin {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Two tags are used: 0 for type and 1 for map. This count is passed to the base to
			/// size the presence set.
			/// </summary>
			private static int max_field_count = 2;

			private long _type;
			public long type {
				get { return _type; }
				// Setting type, even to 0, marks tag 0 present so encode writes it. A request with
				// only map set carries tag 1 alone.
				set { base.has_field.set_field (0, true); _type = value; }
			}
			public bool HasType {
				get { return base.has_field.has_field (0); }
			}

			private long _map;
			public long map {
				get { return _map; }
				set { base.has_field.set_field (1, true); _map = value; }
			}
			public bool HasMap {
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
						// Both request fields go through their setters, so the Has flags on the
						// decoded request show which tags arrived.
						this.type = base.deserialize.read_integer ();
						break;
					case 1:
						this.map = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.type, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.map, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			/// <summary>
			/// Nested record type that serves as the element type of teamInfo. It keeps its own
			/// presence bits and its own max_field_count, separate from the enclosing response.
			/// </summary>
			public class TeamFarJoin : Sproto.SprotoTypeBase {
				private static int max_field_count = 4;

				private long _rid;
				public long rid {
					get { return _rid; }
					set { base.has_field.set_field (0, true); _rid = value; }
				}
				public bool HasRid {
					get { return base.has_field.has_field (0); }
				}

				private string _name;
				public string name {
					get { return _name; }
					// A null name still sets bit 1 here, because the setter marks presence
					// whatever the value.
					set { base.has_field.set_field (1, true); _name = value; }
				}
				public bool HasName {
					get { return base.has_field.has_field (1); }
				}

				private long _num;
				public long num {
					get { return _num; }
					set { base.has_field.set_field (2, true); _num = value; }
				}
				public bool HasNum {
					get { return base.has_field.has_field (2); }
				}

				private long _imageId;
				public long imageId {
					get { return _imageId; }
					set { base.has_field.set_field (3, true); _imageId = value; }
				}
				public bool HasImageId {
					get { return base.has_field.has_field (3); }
				}

				public TeamFarJoin () : base(max_field_count) {}

				public TeamFarJoin (byte[] data) : base(max_field_count, data) {
					this.decode ();
				}

				/// <summary>
				/// Unrecognised tags are skipped, so an entry with extra fields still yields its
				/// known ones. An entry missing name leaves it null, with HasName false.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = base.deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.rid = base.deserialize.read_integer ();
							break;
						case 1:
							this.name = base.deserialize.read_string ();
							break;
						case 2:
							this.num = base.deserialize.read_integer ();
							break;
						case 3:
							this.imageId = base.deserialize.read_integer ();
							break;
						default:
							base.deserialize.read_unknow_data ();
							break;
						}
					}
				}

				/// <summary>
				/// Writes the set fields in tag order. For example, rid 7 and num 3 with no name or
				/// imageId give a record holding only tags 0 and 2.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					base.serialize.open (stream);

					if (base.has_field.has_field (0)) {
						base.serialize.write_integer (this.rid, 0);
					}

					if (base.has_field.has_field (1)) {
						base.serialize.write_string (this.name, 1);
					}

					if (base.has_field.has_field (2)) {
						base.serialize.write_integer (this.num, 2);
					}

					if (base.has_field.has_field (3)) {
						base.serialize.write_integer (this.imageId, 3);
					}

					return base.serialize.close ();
				}
			}

			/// <summary>
			/// The list reference is stored as given. Later changes to its items need no setter
			/// call, because the bit for tag 0 is already set.
			/// </summary>
			private List<TeamFarJoin> _teamInfo;
			public List<TeamFarJoin> teamInfo {
				get { return _teamInfo; }
				set { base.has_field.set_field (0, true); _teamInfo = value; }
			}
			public bool HasTeamInfo {
				get { return base.has_field.has_field (0); }
			}

			private long _type;
			public long type {
				get { return _type; }
				set { base.has_field.set_field (1, true); _type = value; }
			}
			public bool HasType {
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
						// read_obj_list yields a List of TeamFarJoin entries, and assigning it
						// through the setter marks tag 0 present.
						this.teamInfo = base.deserialize.read_obj_list<TeamFarJoin> ();
						break;
					case 1:
						this.type = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Writes teamInfo before type, in ascending tag order. When neither is set, the record
			/// has no fields, and a decoding peer sees both Has flags false.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_obj (this.teamInfo, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.type, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
