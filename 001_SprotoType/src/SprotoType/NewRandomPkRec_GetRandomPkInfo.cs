/*
 * Defines a Sproto call whose request carries no fields and whose response returns a begin flag, a
 * list of names and two integer dates. Both messages follow the same pattern. Setters mark a tag
 * present, and encode writes the present tags between open and close. decode reads tags until
 * read_tag returns -1, skipping any it does not handle.
 */
#pragma warning disable 414, 3021, 0168

using System.Collections.Generic;
using Sproto;

namespace SprotoType {
	public class NewRandomPkRec_GetRandomPkInfo {
		public NewRandomPkRec_GetRandomPkInfo() {
		}
		public class request : SprotoTypeBase {
			private static int max_field_count = 0;
			public request() : base(max_field_count) {
			}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}
			/// <summary>
			/// With no cases, every tag found in the buffer goes to read_unknow_data, so decoding a
			/// request never assigns anything.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {

						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			// Serialize all fields of a structure and send them
			public override int encode(SprotoStream stream) {
				// Nothing is written between open and close, so encode returns whatever close
				// reports for a message with no fields.
				this.serialize.open(stream);

				return this.serialize.close();
			}
		}

		public class response : SprotoTypeBase {
			private static int max_field_count = 4;
			public response() : base(max_field_count) {
			}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
						case 0:
							this.isBegin = this.deserialize.read_boolean();
							break;
						case 1:
							// Tag 1 is read back as a list of strings, pairing with encode, which
							// passes the whole nameList to write_string under the same tag.
							this.nameList = this.deserialize.read_string_list();
							break;
						case 2:
							this.beginDate = this.deserialize.read_integer();
							break;
						case 3:
							this.overDate = this.deserialize.read_integer();
							break;

						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			// Serialize all fields of a structure and send them
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);

				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean(this.isBegin, 0);
				}

				if (this.has_field.has_field(1)) {
					this.serialize.write_string(this.nameList, 1);
				}

				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.beginDate, 2);
				}

				if (this.has_field.has_field(3)) {
					this.serialize.write_integer(this.overDate, 3);
				}

				return this.serialize.close();
			}

			bool _isBegin;
			public bool isBegin {
				get {
					return this._isBegin;
				}
				set {
					this.has_field.set_field(0, true);
					this._isBegin = value;
				}
			}
			public bool HasIsBegin {
				get {
					return this.has_field.has_field(0);
				}
			}
			/// <summary>
			/// Stays null until tag 1 is decoded or the property is assigned, so check HasNameList
			/// before iterating.
			/// </summary>
			List<string> _nameList;
			public List<string> nameList {
				get {
					return this._nameList;
				}
				set {
					this.has_field.set_field(1, true);
					this._nameList = value;
				}
			}
			public bool HasNameList {
				get {
					return this.has_field.has_field(1);
				}
			}
			long _beginDate;
			public long beginDate {
				get {
					return this._beginDate;
				}
				set {
					this.has_field.set_field(2, true);
					this._beginDate = value;
				}
			}
			public bool HasBeginDate {
				get {
					return this.has_field.has_field(2);
				}
			}
			long _overDate;
			public long overDate {
				get {
					return this._overDate;
				}
				set {
					this.has_field.set_field(3, true);
					this._overDate = value;
				}
			}
			public bool HasOverDate {
				get {
					return this.has_field.has_field(3);
				}
			}
		}
	}
}
