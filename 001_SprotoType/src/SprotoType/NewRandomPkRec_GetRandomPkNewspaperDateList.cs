/*
 * Defines a Sproto call with an empty request and a response holding a list of nested timesInfo
 * records, each with year, month, day and beginDate integers. The response decodes tag 0 with
 * read_obj_list and encodes the list back through write_obj. Each timesInfo encodes and decodes
 * its own four tags the same way its parent does, marking presence through its setters. This
 * timesInfo is a separate type from the three-field timesInfo nested in the video response, and it
 * adds beginDate at tag 3.
 */
#pragma warning disable 414, 3021, 0168

using System.Collections.Generic;
using Sproto;

namespace SprotoType {
	public class NewRandomPkRec_GetRandomPkNewspaperDateList {
		public NewRandomPkRec_GetRandomPkNewspaperDateList() {
		}
		public class request : SprotoTypeBase {
			private static int max_field_count = 0;
			public request() : base(max_field_count) {
			}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}
			/// <summary>
			/// Every tag lands in the default branch, so any content in the buffer is skipped.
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
				this.serialize.open(stream);

				return this.serialize.close();
			}
		}

		public class response : SprotoTypeBase {
			private static int max_field_count = 1;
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
							// The unqualified timesInfo type argument resolves to the class nested
							// in this response, so elements get the four-field layout.
							this.timeList = this.deserialize.read_obj_list<timesInfo>();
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
					// write_obj is called whenever timeList was assigned, including when the
					// assigned list is empty.
					this.serialize.write_obj<NewRandomPkRec_GetRandomPkNewspaperDateList.response.timesInfo>(this.timeList, 0);
				}

				return this.serialize.close();
			}

			List<NewRandomPkRec_GetRandomPkNewspaperDateList.response.timesInfo> _timeList;
			public List<NewRandomPkRec_GetRandomPkNewspaperDateList.response.timesInfo> timeList {
				get {
					return this._timeList;
				}
				set {
					this.has_field.set_field(0, true);
					this._timeList = value;
				}
			}
			public bool HasTimeList {
				get {
					return this.has_field.has_field(0);
				}
			}

			/// <summary>
			/// Element record of timeList. Its presence bits are its own, so an element with only
			/// year set encodes just tag 0.
			/// </summary>
			public class timesInfo : SprotoTypeBase {
				private static int max_field_count = 4;
				public timesInfo() : base(max_field_count) {
				}
				public timesInfo(byte[] buffer) : base(max_field_count, buffer) {
					this.decode();
				}
				protected override void decode() {
					int tag = -1;
					// Tags 0 to 3 map to year, month, day and beginDate in that order, the same
					// order encode writes them.
					while (-1 != (tag = this.deserialize.read_tag())) {
						switch (tag) {
							case 0:
								this.year = this.deserialize.read_integer();
								break;
							case 1:
								this.month = this.deserialize.read_integer();
								break;
							case 2:
								this.day = this.deserialize.read_integer();
								break;
							case 3:
								this.beginDate = this.deserialize.read_integer();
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
						this.serialize.write_integer(this.year, 0);
					}

					if (this.has_field.has_field(1)) {
						this.serialize.write_integer(this.month, 1);
					}

					if (this.has_field.has_field(2)) {
						this.serialize.write_integer(this.day, 2);
					}

					if (this.has_field.has_field(3)) {
						this.serialize.write_integer(this.beginDate, 3);
					}

					return this.serialize.close();
				}

				long _year;
				public long year {
					get {
						return this._year;
					}
					set {
						this.has_field.set_field(0, true);
						this._year = value;
					}
				}
				public bool HasYear {
					get {
						return this.has_field.has_field(0);
					}
				}
				long _month;
				public long month {
					get {
						return this._month;
					}
					set {
						this.has_field.set_field(1, true);
						this._month = value;
					}
				}
				public bool HasMonth {
					get {
						return this.has_field.has_field(1);
					}
				}
				long _day;
				public long day {
					get {
						return this._day;
					}
					set {
						this.has_field.set_field(2, true);
						this._day = value;
					}
				}
				public bool HasDay {
					get {
						return this.has_field.has_field(2);
					}
				}
				long _beginDate;
				public long beginDate {
					get {
						return this._beginDate;
					}
					set {
						this.has_field.set_field(3, true);
						this._beginDate = value;
					}
				}
				public bool HasBeginDate {
					get {
						return this.has_field.has_field(3);
					}
				}
			}
		}
	}
}
