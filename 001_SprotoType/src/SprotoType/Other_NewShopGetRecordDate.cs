/*
 * Defines a request for the dates that have records of a given type, and a reply with that type
 * and a list of date strings. Presence bits set by the setters control what encode writes. decode
 * restores the fields by reading tags until read_tag returns -1.
 */
using System.Collections.Generic;

namespace SprotoType {
	public partial class Other_NewShopGetRecordDate {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// The request has a single field, tag 0.
			/// </summary>
			private static int max_field_count = 1;

			private long _type;
			public long type {
				get { return _type; }
				set { base.has_field.set_field (0, true); _type = value; }
			}
			public bool HasType {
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
					base.serialize.write_integer (this.type, 0);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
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
			/// Tag 1 holds the date strings as a List of string.
			/// </summary>
			private List<string> _dateList;
			public List<string> dateList {
				get { return _dateList; }
				set { base.has_field.set_field (1, true); _dateList = value; }
			}
			public bool HasDateList {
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
						this.type = base.deserialize.read_integer ();
						break;
					case 1:
						// read_string_list decodes the whole list under one tag.
						this.dateList = base.deserialize.read_string_list ();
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
					// This write_string call takes the whole list, the counterpart of
					// read_string_list in decode.
					base.serialize.write_string (this.dateList, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
