/*
 * Describes the NewPet_SendRandAruaRequest request with three optional integers: petIndex at tag
 * 0, aruaId at tag 1 and newAruaId at tag 2. Setters mark has_field slots and encode writes each
 * marked field under its tag. Decode assigns each known tag through its setter and skips the rest.
 */
namespace SprotoType {
	public partial class NewPet_SendRandAruaRequest {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

			private long _petIndex;
			public long petIndex {
				get { return _petIndex; }
				set { base.has_field.set_field (0, true); _petIndex = value; }
			}
			public bool HasPetIndex {
				get { return base.has_field.has_field (0); }
			}

			private long _aruaId;
			public long aruaId {
				get { return _aruaId; }
				set { base.has_field.set_field (1, true); _aruaId = value; }
			}
			public bool HasAruaId {
				get { return base.has_field.has_field (1); }
			}

			private long _newAruaId;
			public long newAruaId {
				get { return _newAruaId; }
				set { base.has_field.set_field (2, true); _newAruaId = value; }
			}
			public bool HasNewAruaId {
				get { return base.has_field.has_field (2); }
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
						this.aruaId = base.deserialize.read_integer ();
						break;
					case 2:
						// newAruaId uses tag 2 and slot 2. It is a separate field from aruaId, so
						// setting one leaves the other's Has flag untouched.
						this.newAruaId = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// Each check is independent, so any subset of the three fields can be sent. With
				// none assigned, only open and close touch the stream.
				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.petIndex, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.aruaId, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.newAruaId, 2);
				}

				return base.serialize.close ();
			}
		}
	}
}
