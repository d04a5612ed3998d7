/*
 * Provides a request that pairs an integer petIndex (tag 0) with a string petName (tag 1), plus a
 * response with no fields, each with sproto encode and decode. Setters mark fields present, encode
 * skips unmarked ones, and the buffer constructors decode immediately.
 */
namespace SprotoType {
	public class Pet_ChangePetName {
		public Pet_ChangePetName() {}
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count= 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			private long _petIndex;
			public long petIndex {
				get { return _petIndex; }
				set {
					this.has_field.set_field(0, true);
					_petIndex = value;
				}
			}
			public bool HasPetIndex {
				get { return this.has_field.has_field(0); }
			}
			/// <summary>
			/// petName is the only string field in these records: it is read with read_string and
			/// written with write_string, and like the integers it is sent only after its setter
			/// has run.
			/// </summary>
			private string _petName;
			public string petName {
				get { return _petName; }
				set {
					this.has_field.set_field(1, true);
					_petName = value;
				}
			}
			public bool HasPetName {
				get { return this.has_field.has_field(1); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    case 0:
                        //petIndex
                        this.petIndex = deserialize.read_integer();
                        break;
                    case 1:
                        //petName
                        this.petName = deserialize.read_string();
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
                    //petIndex
                    this.serialize.write_integer(this.petIndex, 0);
				}
				if (this.has_field.has_field(1)) {
                    //petName
                    this.serialize.write_string(this.petName, 1);
				}
				return this.serialize.close();
			}
		} // end of class request

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count= 0;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode();
			}

			/// <summary>
			/// Every incoming tag falls to read_unknow_data, so the response stores nothing.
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
			/// Writes an empty record between open and close.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
				return this.serialize.close();
			}
		} // end of class response

	} // end of class Pet_ChangePetName
} // end of namespace SprotoType
