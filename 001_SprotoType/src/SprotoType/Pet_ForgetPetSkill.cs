/*
 * Holds a request of two integers, petIndex at tag 0 and skillId at tag 1, with sproto encode and
 * decode. Assigning either property marks it present, and encode writes only present fields. The
 * buffer constructor decodes immediately until read_tag returns -1, passing other tags to
 * read_unknow_data.
 */
namespace SprotoType {
	public class Pet_ForgetPetSkill {
		public Pet_ForgetPetSkill() {}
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
			private long _skillId;
			public long skillId {
				get { return _skillId; }
				set {
					this.has_field.set_field(1, true);
					_skillId = value;
				}
			}
			public bool HasSkillId {
				get { return this.has_field.has_field(1); }
			}
			/// <summary>
			/// Because decode assigns through the setters, after decoding the Has properties mirror
			/// the tags that appeared in the buffer.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
                    case 0:
                        //petIndex
                        this.petIndex = deserialize.read_integer();
                        break;
                    case 1:
                        //skillId
                        this.skillId = deserialize.read_integer();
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
                    //skillId
                    this.serialize.write_integer(this.skillId, 1);
				}
				return this.serialize.close();
			}
		} // end of class request

	} // end of class Pet_ForgetPetSkill
} // end of namespace SprotoType
