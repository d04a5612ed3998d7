/*
 * Request message that carries a full ranking: a long rankType, a RankInfo map, two lists of longs
 * and a boolean. Decoding rebuilds the map keyed by each entry's order and reads the lists as
 * List<long>. Encode writes only the fields whose setters ran, in tag order 0 to 4. The data
 * constructor decodes straight away.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Rank_SendRank {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Five tags, matching the five properties.
			/// </summary>
			private static int max_field_count = 5;

			private long _rankType;
			public long rankType {
				get { return _rankType; }
				set { base.has_field.set_field (0, true); _rankType = value; }
			}
			public bool HasRankType {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// Map from a RankInfo's order to that RankInfo when decoded.
			/// </summary>
			private Dictionary<long, RankInfo> _rankInfo;
			public Dictionary<long, RankInfo> rankInfo {
				get { return _rankInfo; }
				set { base.has_field.set_field (1, true); _rankInfo = value; }
			}
			public bool HasRankInfo {
				get { return base.has_field.has_field (1); }
			}

			private List<long> _petImageList;
			public List<long> petImageList {
				get { return _petImageList; }
				set { base.has_field.set_field (2, true); _petImageList = value; }
			}
			public bool HasPetImageList {
				get { return base.has_field.has_field (2); }
			}

			private List<long> _petIdList;
			public List<long> petIdList {
				get { return _petIdList; }
				set { base.has_field.set_field (3, true); _petIdList = value; }
			}
			public bool HasPetIdList {
				get { return base.has_field.has_field (3); }
			}

			private bool _isSubSub;
			public bool isSubSub {
				get { return _isSubSub; }
				set { base.has_field.set_field (4, true); _isSubSub = value; }
			}
			public bool HasIsSubSub {
				get { return base.has_field.has_field (4); }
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
						// An entry read with order 3 is stored under key 3.
						this.rankInfo = base.deserialize.read_map<long, RankInfo> (v => v.order);
						break;
					case 2:
						// The two lists are read separately; nothing here checks that they hold
						// matching counts.
						this.petImageList = base.deserialize.read_integer_list ();
						break;
					case 3:
						this.petIdList = base.deserialize.read_integer_list ();
						break;
					case 4:
						this.isSubSub = base.deserialize.read_boolean ();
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
					base.serialize.write_obj (this.rankInfo, 1);
				}

				if (base.has_field.has_field (2)) {
					// Whole list sent under tag 2 when its setter ran.
					base.serialize.write_integer (this.petImageList, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.petIdList, 3);
				}

				if (base.has_field.has_field (4)) {
					base.serialize.write_boolean (this.isSubSub, 4);
				}

				return base.serialize.close ();
			}
		}
	}
}
