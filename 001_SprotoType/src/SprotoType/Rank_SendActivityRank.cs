/*
 * Request message that carries an activity ranking: a long rankType, a map of ActvityRankInfo
 * entries and a string. On decode the map is rebuilt with each entry's order as its key, so
 * whatever keys the sender used are replaced by the order values. Only assigned fields are
 * encoded, and the data constructor decodes at once.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Rank_SendActivityRank {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

			private long _rankType;
			public long rankType {
				get { return _rankType; }
				set { base.has_field.set_field (0, true); _rankType = value; }
			}
			public bool HasRankType {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// The decoder fills this keyed by each element's order.
			/// </summary>
			private Dictionary<long, ActvityRankInfo> _rankInfo;
			public Dictionary<long, ActvityRankInfo> rankInfo {
				get { return _rankInfo; }
				set { base.has_field.set_field (1, true); _rankInfo = value; }
			}
			public bool HasRankInfo {
				get { return base.has_field.has_field (1); }
			}

			private string _extra;
			public string extra {
				get { return _extra; }
				set { base.has_field.set_field (2, true); _extra = value; }
			}
			public bool HasExtra {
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
						this.rankType = base.deserialize.read_integer ();
						break;
					case 1:
						// Two entries that arrive with orders 1 and 2 end up under keys 1 and 2.
						this.rankInfo = base.deserialize.read_map<long, ActvityRankInfo> (v => v.order);
						break;
					case 2:
						this.extra = base.deserialize.read_string ();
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
					base.serialize.write_integer (this.rankType, 0);
				}

				if (base.has_field.has_field (1)) {
					// The dictionary as a whole is written under tag 1.
					base.serialize.write_obj (this.rankInfo, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_string (this.extra, 2);
				}

				return base.serialize.close ();
			}
		}
	}
}
