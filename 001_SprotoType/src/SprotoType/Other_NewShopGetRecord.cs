/*
 * Holds a record query and its reply. The request sends a numeric type and a dateStr string. The
 * reply returns a list of newshopRecordInfo objects together with the type. Setters mark presence,
 * encode writes only marked tags, and decode reads tags until -1 and assigns through the setters.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Other_NewShopGetRecord {
		public class request : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			private long _type;
			public long type {
				get { return _type; }
				set { base.has_field.set_field (0, true); _type = value; }
			}
			public bool HasType {
				get { return base.has_field.has_field (0); }
			}

			/// <summary>
			/// Sent with write_string and read with read_string under tag 1.
			/// </summary>
			private string _dateStr;
			public string dateStr {
				get { return _dateStr; }
				// Setting dateStr marks tag 1 whatever string is assigned.
				set { base.has_field.set_field (1, true); _dateStr = value; }
			}
			public bool HasDateStr {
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
						this.type = base.deserialize.read_integer ();
						break;
					case 1:
						// Strings are decoded with read_string, which must match the write_string
						// call in encode.
						this.dateStr = base.deserialize.read_string ();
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
					base.serialize.write_integer (this.type, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_string (this.dateStr, 1);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			/// <summary>
			/// Tag 0 holds the record list and tag 1 the type, the reverse of the request, where
			/// type is tag 0.
			/// </summary>
			private List<newshopRecordInfo> _newshopRecordInfoList;
			public List<newshopRecordInfo> newshopRecordInfoList {
				get { return _newshopRecordInfoList; }
				set { base.has_field.set_field (0, true); _newshopRecordInfoList = value; }
			}
			public bool HasNewshopRecordInfoList {
				get { return base.has_field.has_field (0); }
			}

			private long _type;
			public long type {
				get { return _type; }
				set { base.has_field.set_field (1, true); _type = value; }
			}
			public bool HasType {
				get { return base.has_field.has_field (1); }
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
						// Each element is rebuilt as a newshopRecordInfo by read_obj_list;
						// assigning through the setter marks tag 0.
						this.newshopRecordInfoList = base.deserialize.read_obj_list<newshopRecordInfo> ();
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

				if (base.has_field.has_field (0)) {
					// The list goes out with write_obj, the counterpart of read_obj_list in
					// decode.
					base.serialize.write_obj (this.newshopRecordInfoList, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.type, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
