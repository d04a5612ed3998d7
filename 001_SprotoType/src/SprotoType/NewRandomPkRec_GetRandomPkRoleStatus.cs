/*
 * Defines a Sproto call with an empty request and a response reporting two integers, status and
 * leftTime, under tags 0 and 1. As in the other messages, setters mark tags present and encode
 * writes only those tags between open and close. decode skips any tag above 1.
 */
#pragma warning disable 414, 3021, 0168

using Sproto;

namespace SprotoType {
	public class NewRandomPkRec_GetRandomPkRoleStatus {
		public NewRandomPkRec_GetRandomPkRoleStatus() {
		}
		public class request : SprotoTypeBase {
			private static int max_field_count = 0;
			public request() : base(max_field_count) {
			}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {

						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			// Serialize all fields of a structure and send them
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);

				return this.serialize.close();
			}
		}

		public class response : SprotoTypeBase {
			private static int max_field_count = 2;
			public response() : base(max_field_count) {
			}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}
			/// <summary>
			/// A tag absent from the buffer leaves its field at 0 and its Has property false, which
			/// is how an absent status differs from a received 0.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
						case 0:
							this.status = this.deserialize.read_integer();
							break;
						case 1:
							this.leftTime = this.deserialize.read_integer();
							break;

						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			// Serialize all fields of a structure and send them
			public override int encode(SprotoStream stream) {
				// Writing status before leftTime keeps encode in the same tag order that decode's
				// cases list.
				this.serialize.open(stream);

				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.status, 0);
				}

				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.leftTime, 1);
				}

				return this.serialize.close();
			}

			long _status;
			public long status {
				get {
					return this._status;
				}
				set {
					this.has_field.set_field(0, true);
					this._status = value;
				}
			}
			public bool HasStatus {
				get {
					return this.has_field.has_field(0);
				}
			}
			long _leftTime;
			public long leftTime {
				get {
					return this._leftTime;
				}
				set {
					this.has_field.set_field(1, true);
					this._leftTime = value;
				}
			}
			public bool HasLeftTime {
				get {
					return this.has_field.has_field(1);
				}
			}
		}
	}
}
