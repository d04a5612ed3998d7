/*
 * Sproto request body with one field, tag 0: a map of ItemDepotInfo. The byte constructor decodes
 * at once, and encode writes the map only after its setter has run.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Item_ItemPublicDepotInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private Dictionary<long, ItemDepotInfo> _itemDepotInfo;
			public Dictionary<long, ItemDepotInfo> itemDepotInfo {
				get { return _itemDepotInfo; }
				// Any assignment marks tag 0 present, so encode writes it.
				set { base.has_field.set_field (0, true); _itemDepotInfo = value; }
			}
			public bool HasItemDepotInfo {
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
						// Entries are keyed by each one's itemDepotIndex.
						this.itemDepotInfo = base.deserialize.read_map<long, ItemDepotInfo> (v => v.itemDepotIndex);
						break;
					default:
						// Tags other than 0 are skipped, so messages with extra fields still
						// decode.
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_obj (this.itemDepotInfo, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
