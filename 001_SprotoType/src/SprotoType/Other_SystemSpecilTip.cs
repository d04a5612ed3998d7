/*
 * Carries an integer lanID at tag 0 and a list of SpecilPara objects at tag 1 as a Sproto request.
 * The list is decoded with read_obj_list for SpecilPara and encoded with write_obj. Only fields
 * flagged by their setters are encoded.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Other_SystemSpecilTip {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _lanID;
			public long lanID {
				get { return _lanID; }
				set { base.has_field.set_field (0, true); _lanID = value; }
			}
			public bool HasLanID {
				get { return base.has_field.has_field (0); }
			}

			private List<SpecilPara> _paraList;
			public List<SpecilPara> paraList {
				get { return _paraList; }
				// Assigning a list flags field 1 whatever its contents; the list is held by
				// reference, so entries added later are encoded without a new assignment.
				set { base.has_field.set_field (1, true); _paraList = value; }
			}
			public bool HasParaList {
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
						this.lanID = base.deserialize.read_integer ();
						break;
					case 1:
						this.paraList = base.deserialize.read_obj_list<SpecilPara> ();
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
					base.serialize.write_integer (this.lanID, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_obj (this.paraList, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
