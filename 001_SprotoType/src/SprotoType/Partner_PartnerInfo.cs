/*
 * Carries partners as a dictionary keyed by partner id in a single Sproto field at tag 0. Decoding
 * rebuilds the dictionary with read_map and takes each key from the decoded entry's partnerId.
 * Encoding hands the dictionary to write_obj.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Partner_PartnerInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private Dictionary<long, PartnerInfo> _partnerInfo;
			public Dictionary<long, PartnerInfo> partnerInfo {
				get { return _partnerInfo; }
				set { base.has_field.set_field (0, true); _partnerInfo = value; }
			}
			public bool HasPartnerInfo {
				get { return base.has_field.has_field (0); }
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
						// The key selector reads partnerId from each decoded PartnerInfo, so an
						// entry sent without one gets key 0.
						this.partnerInfo = base.deserialize.read_map<long, PartnerInfo> (v => v.partnerId);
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
					base.serialize.write_obj (this.partnerInfo, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
