/*
 * Defines a request with integer fields petIndex and codeStatus (tags 0 and 1) and a response with
 * one integer, code (tag 0), and serializes both in sproto form. In each record a setter records
 * presence, and encode writes only present fields in rising tag order. The byte-array constructor
 * runs decode, which stops when read_tag returns -1.
 */
namespace SprotoType {
	public class Pet_DropPet {
		public Pet_DropPet() {}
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
			/// No range check is applied to codeStatus; any long value is stored and encoded.
			/// </summary>
			private long _codeStatus;
			public long codeStatus {
				get { return _codeStatus; }
				set {
					this.has_field.set_field(1, true);
					_codeStatus = value;
				}
			}
			public bool HasCodeStatus {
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
                        //codeStatus
                        this.codeStatus = deserialize.read_integer();
                        break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// Skips any field whose flag is unset, so a request with only petIndex assigned
			/// encodes a single entry under tag 0.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
                    //petIndex
                    this.serialize.write_integer(this.petIndex, 0);
				}
				if (this.has_field.has_field(1)) {
                    //codeStatus
                    this.serialize.write_integer(this.codeStatus, 1);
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

			/// <summary>
			/// code is 0 before decoding, so HasCode is the way to tell a received 0 from a field
			/// that never arrived.
			/// </summary>
			private long _code;
			public long code {
				get { return _code; }
				set {
					this.has_field.set_field(0, true);
					_code = value;
				}
			}
			public bool HasCode {
				get { return this.has_field.has_field(0); }
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    case 0:
                        //code
                        this.code = deserialize.read_integer();
                        break;
					// Unknown tags go to read_unknow_data and leave code untouched.
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
                    //code
                    this.serialize.write_integer(this.code, 0);
				}
				return this.serialize.close();
			}
		} // end of class response

	} // end of class Pet_DropPet
} // end of namespace SprotoType
