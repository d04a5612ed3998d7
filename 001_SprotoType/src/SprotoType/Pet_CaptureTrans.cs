/*
 * Gives a request holding one integer, petBabyId, at slot and tag 0, and a response with no
 * fields; both convert to and from sproto bytes. The request writes petBabyId only after it has
 * been assigned. The response's decode consumes every tag through read_unknow_data, and its encode
 * writes an empty record.
 */
namespace SprotoType {
	public class Pet_CaptureTrans {
		public Pet_CaptureTrans() {}
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count= 1;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _petBabyId;
			public long petBabyId {
				get { return _petBabyId; }
				set {
					this.has_field.set_field(0, true);
					_petBabyId = value;
				}
			}
			public bool HasPetBabyId {
				get { return this.has_field.has_field(0); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    case 0:
                        //petBabyId
                        this.petBabyId = deserialize.read_integer();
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
                    //petBabyId
                    this.serialize.write_integer(this.petBabyId, 0);
				}
				return this.serialize.close();
			}
		} // end of class request

		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// A field count of zero matches a response that defines no properties.
			/// </summary>
			private static int max_field_count= 0;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			/// <summary>
			/// With no case besides default, any tags present are passed to read_unknow_data and
			/// nothing is kept.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// Only open and close run, so the encoded response carries no fields.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
				return this.serialize.close();
			}
		} // end of class response

	} // end of class Pet_CaptureTrans
} // end of namespace SprotoType
