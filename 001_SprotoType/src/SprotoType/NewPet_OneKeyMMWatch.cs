/*
 * Defines the NewPet_OneKeyMMWatch exchange: a request with optional integers petIndex (tag 0) and
 * costIndex (tag 1), and a response with one optional boolean, isOK, at tag 0. In both types the
 * setters mark has_field slots and encode emits only marked fields, in tag order. The byte[]
 * constructor decodes the payload at once.
 */
namespace SprotoType {
	public partial class NewPet_OneKeyMMWatch {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _petIndex;
			public long petIndex {
				get { return _petIndex; }
				set { base.has_field.set_field (0, true); _petIndex = value; }
			}
			public bool HasPetIndex {
				get { return base.has_field.has_field (0); }
			}

			private long _costIndex;
			public long costIndex {
				get { return _costIndex; }
				// Slot 1 must stay equal to the tag used for costIndex in encode and decode. If
				// they differ, HasCostIndex and the wire data disagree.
				set { base.has_field.set_field (1, true); _costIndex = value; }
			}
			public bool HasCostIndex {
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
						this.petIndex = base.deserialize.read_integer ();
						break;
					case 1:
						this.costIndex = base.deserialize.read_integer ();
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
					base.serialize.write_integer (this.petIndex, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.costIndex, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set { base.has_field.set_field (0, true); _isOK = value; }
			}
			public bool HasIsOK {
				get { return base.has_field.has_field (0); }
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
						// Decoding goes through the setter and marks slot 0, so HasIsOK is true
						// whenever the sender included the field, even when its value is false.
						this.isOK = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// An unassigned isOK is omitted entirely rather than sent as false. Receivers can
				// tell the two cases apart only through HasIsOK.
				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.isOK, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
