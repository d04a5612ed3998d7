/*
 * Wraps a single request record with two integer fields, petIndex and type, at wire tags 0 and 1,
 * which match their has_field slots. Setters raise the presence flag, encode writes only flagged
 * fields, and building from a buffer decodes straight away, reading tags until read_tag returns
 * -1.
 */
namespace SprotoType {
	public class Pet_DelTranInfo {
		public Pet_DelTranInfo() {}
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
			/// type is a plain long; setting it to 0 still marks it present, so it is still sent.
			/// </summary>
			private long _type;
			public long type {
				get { return _type; }
				set {
					this.has_field.set_field(1, true);
					_type = value;
				}
			}
			public bool HasType {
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
                        //type
                        this.type = deserialize.read_integer();
                        break;
					// Tags other than 0 and 1 are routed to read_unknow_data.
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
                    //type
                    this.serialize.write_integer(this.type, 1);
				}
				return this.serialize.close();
			}
		} // end of class request

	} // end of class Pet_DelTranInfo
} // end of namespace SprotoType
