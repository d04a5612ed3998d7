/*
 * Carries item records as a single request field at tag 0: a Dictionary of ItemInfo, written with
 * write_obj and read back with read_map. The field counts as present only after its setter has
 * run.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Item_ItemInfo {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;

			private Dictionary<long, ItemInfo> _itemInfo;
			public Dictionary<long, ItemInfo> itemInfo {
				get { return _itemInfo; }
				set { base.has_field.set_field (0, true); _itemInfo = value; }
			}
			public bool HasItemInfo {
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
						// The dictionary key for each decoded ItemInfo is taken from its itemIndex
						// field.
						this.itemInfo = base.deserialize.read_map<long, ItemInfo> (v => v.itemIndex);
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
					base.serialize.write_obj (this.itemInfo, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
