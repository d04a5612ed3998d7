/*
 * Describes a request with an integer petDepotIndex at tag 0 and a boolean isPublic at tag 1,
 * which can be encoded to and decoded from sproto bytes. The setters raise presence flags and
 * encode checks them, so only assigned fields are written.
 */
namespace SprotoType {
	public class Pet_GetFromPetDepot {
		public Pet_GetFromPetDepot() {}
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count= 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _petDepotIndex;
			public long petDepotIndex {
				get { return _petDepotIndex; }
				set {
					this.has_field.set_field(0, true);
					_petDepotIndex = value;
				}
			}
			public bool HasPetDepotIndex {
				get { return this.has_field.has_field(0); }
			}
			/// <summary>
			/// A false isPublic is written once assigned; HasIsPublic separates an explicit false
			/// from an absent field, since both read as false.
			/// </summary>
			private bool _isPublic;
			public bool isPublic {
				get { return _isPublic; }
				set {
					this.has_field.set_field(1, true);
					_isPublic = value;
				}
			}
			public bool HasIsPublic {
				get { return this.has_field.has_field(1); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    case 0:
                        //petDepotIndex
                        this.petDepotIndex = deserialize.read_integer();
                        break;
                    // Tag 1 is read with read_boolean, matching write_boolean in encode; changing
                    // the field's type means changing both.
                    case 1:
                        //isPublic
                        this.isPublic = deserialize.read_boolean();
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
                    //petDepotIndex
                    this.serialize.write_integer(this.petDepotIndex, 0);
				}
				if (this.has_field.has_field(1)) {
                    //isPublic
                    this.serialize.write_boolean(this.isPublic, 1);
				}
				return this.serialize.close();
			}
		} // end of class request

	} // end of class Pet_GetFromPetDepot
} // end of namespace SprotoType
