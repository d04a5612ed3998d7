/*
 * Carries two optional integers, targetRid at tag 0 and type at tag 1, as a Sproto request.
 * Setters flag presence, encode writes flagged fields in tag order, and the byte[] constructor
 * decodes at once.
 */
namespace SprotoType {
	public partial class Other_SendRoleMessageToClient {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _targetRid;
			public long targetRid {
				get { return _targetRid; }
				set { base.has_field.set_field (0, true); _targetRid = value; }
			}
			public bool HasTargetRid {
				get { return base.has_field.has_field (0); }
			}

			private long _type;
			public long type {
				get { return _type; }
				// Index 1 here must equal the tag used in decode and encode; a mismatch would make
				// HasType and the wire data disagree.
				set { base.has_field.set_field (1, true); _type = value; }
			}
			public bool HasType {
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
						this.targetRid = base.deserialize.read_integer ();
						break;
					case 1:
						this.type = base.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// If only type is set, to 3 for example, the encoding holds tag 1 alone, and after
				// decoding targetRid reads 0 with HasTargetRid false.
				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.targetRid, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.type, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
