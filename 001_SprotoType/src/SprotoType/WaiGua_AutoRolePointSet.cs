/*
 * Request carrying a dictionary of diyPointListInfo keyed by long at tag 0, a long
 * autoSetPointType at tag 1 and a bool allRoleSetFlg at tag 2, with a response holding one bool
 * isOK. Properties flag presence in has_field as they are assigned, decode replays tags through
 * those properties, and encode writes flagged fields in tag order.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class WaiGua_AutoRolePointSet {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 3;

			private Dictionary<long, diyPointListInfo> _autoPointDiyList;
			public Dictionary<long, diyPointListInfo> autoPointDiyList {
				get { return _autoPointDiyList; }
				// Only the reference is kept; adding entries after assignment needs no new set
				// call, because the slot stays marked.
				set { base.has_field.set_field (0, true); _autoPointDiyList = value; }
			}
			public bool HasAutoPointDiyList {
				get { return base.has_field.has_field (0); }
			}

			private long _autoSetPointType;
			public long autoSetPointType {
				get { return _autoSetPointType; }
				set { base.has_field.set_field (1, true); _autoSetPointType = value; }
			}
			public bool HasAutoSetPointType {
				get { return base.has_field.has_field (1); }
			}

			private bool _allRoleSetFlg;
			public bool allRoleSetFlg {
				get { return _allRoleSetFlg; }
				set { base.has_field.set_field (2, true); _allRoleSetFlg = value; }
			}
			public bool HasAllRoleSetFlg {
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
						// Keys are taken from each decoded value's type member, not read
						// separately, so the receiving side rebuilds keys from type; when building
						// this dictionary for sending, keep each key equal to its value's type.
						this.autoPointDiyList = base.deserialize.read_map<long, diyPointListInfo> (v => v.type);
						break;
					case 1:
						this.autoSetPointType = base.deserialize.read_integer ();
						break;
					case 2:
						this.allRoleSetFlg = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				// The whole dictionary goes through write_obj under tag 0, and only its presence
				// bit decides whether it is sent, so an assigned empty dictionary is still passed
				// to write_obj.
				if (base.has_field.has_field (0)) {
					base.serialize.write_obj (this.autoPointDiyList, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.autoSetPointType, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_boolean (this.allRoleSetFlg, 2);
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

			/// <summary>
			/// Any tag other than 0 is skipped, so extra fields in a response do not stop decoding.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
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

				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.isOK, 0);
				}

				return base.serialize.close ();
			}
		}
	}
}
