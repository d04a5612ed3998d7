/*
 * Models a paged lookup. The request sends an integer page and a boolean isAll. The response
 * returns a dictionary of PetDepotInfo entries along with its own page and isAll fields. Both
 * records raise has_field flags in their setters, encode only flagged fields, and decode in the
 * buffer constructor. In the response, the dictionary is read with read_map, which is given a
 * delegate that produces each key from the entry, and is written with write_obj at tag 0.
 */
namespace SprotoType {
	using System.Collections.Generic;
	public class Pet_GetPetDepotByPage {
		public Pet_GetPetDepotByPage() {}
		/// <summary>
		/// Request flag slots and wire tags coincide: page is 0 and isAll is 1.
		/// </summary>
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count= 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _page;
			public long page {
				get { return _page; }
				set {
					this.has_field.set_field(0, true);
					_page = value;
				}
			}
			public bool HasPage {
				get { return this.has_field.has_field(0); }
			}
			private bool _isAll;
			public bool isAll {
				get { return _isAll; }
				set {
					this.has_field.set_field(1, true);
					_isAll = value;
				}
			}
			public bool HasIsAll {
				get { return this.has_field.has_field(1); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    case 0:
                        //page
                        this.page = deserialize.read_integer();
                        break;
                    case 1:
                        //isAll
                        this.isAll = deserialize.read_boolean();
                        break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
                    //page
                    this.serialize.write_integer(this.page, 0);
				}
				if (this.has_field.has_field(1)) {
                    //isAll
                    this.serialize.write_boolean(this.isAll, 1);
				}
				return this.serialize.close();
			}
		} // end of class request

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// Three fields at tags 0 to 2, matching their flag slots.
			/// </summary>
			private static int max_field_count= 3;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			/// <summary>
			/// Assigning a dictionary, even an empty one, raises flag 0 and makes encode write tag
			/// 0; the dictionary reference is stored as given.
			/// </summary>
			private Dictionary<long, PetDepotInfo> _petDepotInfo;
			public Dictionary<long, PetDepotInfo> petDepotInfo {
				get { return _petDepotInfo; }
				set {
					this.has_field.set_field(0, true);
					_petDepotInfo = value;
				}
			}
			public bool HasPetDepotInfo {
				get { return this.has_field.has_field(0); }
			}
			private long _page;
			public long page {
				get { return _page; }
				set {
					this.has_field.set_field(1, true);
					_page = value;
				}
			}
			public bool HasPage {
				get { return this.has_field.has_field(1); }
			}
			private bool _isAll;
			public bool isAll {
				get { return _isAll; }
				set {
					this.has_field.set_field(2, true);
					_isAll = value;
				}
			}
			public bool HasIsAll {
				get { return this.has_field.has_field(2); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    // read_map is handed a delegate that returns each entry's petDepotIndex as its
                    // key, so decoded keys follow that field; key entries the same way when
                    // building the dictionary for encoding so the two sides stay consistent.
                    case 0:
                        //petDepotInfo
                        this.petDepotInfo = deserialize.read_map<long, PetDepotInfo>(delegate(PetDepotInfo v) {
                            return v.petDepotIndex;
                        });
                        break;
                    case 1:
                        //page
                        this.page = deserialize.read_integer();
                        break;
                    case 2:
                        //isAll
                        this.isAll = deserialize.read_boolean();
                        break;
					// Tags beyond 2 go to read_unknow_data.
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// Writes the dictionary at tag 0 through write_obj, then page and isAll at tags 1 and
			/// 2, each only when its flag is set.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
                    //petDepotInfo
                    this.serialize.write_obj<long, PetDepotInfo>(this.petDepotInfo, 0);
				}
				if (this.has_field.has_field(1)) {
                    //page
                    this.serialize.write_integer(this.page, 1);
				}
				if (this.has_field.has_field(2)) {
                    //isAll
                    this.serialize.write_boolean(this.isAll, 2);
				}
				return this.serialize.close();
			}
		} // end of class response

	} // end of class Pet_GetPetDepotByPage
} // end of namespace SprotoType
