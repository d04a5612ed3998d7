/*
 * Pairs a request of three integer fields, petID, skinIndex and pcRid, with a response of one
 * boolean, isOK, and converts each to and from sproto bytes. Flag slots and wire tags coincide
 * here: 0 to 2 in the request and 0 in the response. Setters raise presence flags, encode writes
 * only flagged fields in tag order, and constructing from a buffer calls decode at once.
 */
namespace SprotoType {
	public class PetSkin_RemovePetSkin {
		public PetSkin_RemovePetSkin() {}
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count= 3;
			public request() : base(max_field_count) {}
			/// <summary>
			/// Decoding fills properties through their setters, so after construction HasPetID,
			/// HasSkinIndex and HasPcRid report exactly which tags appeared.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _petID;
			public long petID {
				get { return _petID; }
				set {
					this.has_field.set_field(0, true);
					_petID = value;
				}
			}
			public bool HasPetID {
				get { return this.has_field.has_field(0); }
			}
			private long _skinIndex;
			public long skinIndex {
				get { return _skinIndex; }
				set {
					this.has_field.set_field(1, true);
					_skinIndex = value;
				}
			}
			public bool HasSkinIndex {
				get { return this.has_field.has_field(1); }
			}
			private long _pcRid;
			public long pcRid {
				get { return _pcRid; }
				set {
					this.has_field.set_field(2, true);
					_pcRid = value;
				}
			}
			public bool HasPcRid {
				get { return this.has_field.has_field(2); }
			}
			/// <summary>
			/// Reads tag after tag until read_tag gives -1; tags 0 to 2 are stored, and any other
			/// tag is handed to read_unknow_data.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    case 0:
                        //petID
                        this.petID = deserialize.read_integer();
                        break;
                    case 1:
                        //skinIndex
                        this.skinIndex = deserialize.read_integer();
                        break;
                    case 2:
                        //pcRid
                        this.pcRid = deserialize.read_integer();
                        break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// A request with no property set still opens and closes the stream, producing a record
			/// with no fields.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
                    //petID
                    this.serialize.write_integer(this.petID, 0);
				}
				if (this.has_field.has_field(1)) {
                    //skinIndex
                    this.serialize.write_integer(this.skinIndex, 1);
				}
				if (this.has_field.has_field(2)) {
                    //pcRid
                    this.serialize.write_integer(this.pcRid, 2);
				}
				return this.serialize.close();
			}
		} // end of class request

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count= 1;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set {
					this.has_field.set_field(0, true);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get { return this.has_field.has_field(0); }
			}
			/// <summary>
			/// Tag 0 is read as a boolean into isOK; every other tag is passed to read_unknow_data.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    case 0:
                        //isOK
                        this.isOK = deserialize.read_boolean();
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
                    //isOK
                    this.serialize.write_boolean(this.isOK, 0);
				}
				return this.serialize.close();
			}
		} // end of class response

	} // end of class PetSkin_RemovePetSkin
} // end of namespace SprotoType
