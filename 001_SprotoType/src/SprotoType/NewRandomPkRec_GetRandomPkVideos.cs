/*
 * Defines a Sproto call whose request carries month, day, year, a time-list flag and two index
 * bounds. Its response repeats those fields and adds a list of videosInfo records, a list of
 * timesInfo dates and a count allNum. The response nests two record types: timesInfo with year,
 * month and day, and videosInfo with fifteen fields split into a left block, a right block and a
 * win flag. Every message tracks set tags through its setters, encode writes only set tags in
 * ascending order, and decode assigns through setters so received tags become set. Tag numbers
 * differ between messages: month, day and year are 0, 1 and 2 in the request, 1, 2 and 3 in the
 * response, and timesInfo orders them year 0, month 1, day 2.
 */
#pragma warning disable 414, 3021, 0168

using System.Collections.Generic;
using Sproto;

namespace SprotoType {
	public class NewRandomPkRec_GetRandomPkVideos {
		public NewRandomPkRec_GetRandomPkVideos() {
		}
		/// <summary>
		/// Request message with six tags; max_field_count equals that count, covering tags 0
		/// through 5.
		/// </summary>
		public class request : SprotoTypeBase {
			private static int max_field_count = 6;
			public request() : base(max_field_count) {
			}
			/// <summary>
			/// The buffer constructor decodes at once, so tags absent from the buffer stay unset
			/// and read as 0 or false.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
						case 0:
							this.month = this.deserialize.read_integer();
							break;
						case 1:
							this.day = this.deserialize.read_integer();
							break;
						case 2:
							this.year = this.deserialize.read_integer();
							break;
						case 3:
							// isGetTimeList occupies tag 3 here but tag 5 in the response, so the
							// two messages cannot be decoded by the same tag positions.
							this.isGetTimeList = this.deserialize.read_boolean();
							break;
						case 4:
							// beginIndex and lastIndex are stored as plain integers; nothing here
							// checks their order or sign.
							this.beginIndex = this.deserialize.read_integer();
							break;
						case 5:
							this.lastIndex = this.deserialize.read_integer();
							break;

						default:
							this.deserialize.read_unknow_data();
							break;
					}
				}
			}

			// Serialize all fields of a structure and send them
			public override int encode(SprotoStream stream) {
				// Only tags set through their setters are written. A request with just year, month
				// and day set encodes tags 0 to 2 and omits the flag and both indexes.
				this.serialize.open(stream);

				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.month, 0);
				}

				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.day, 1);
				}

				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.year, 2);
				}

				if (this.has_field.has_field(3)) {
					this.serialize.write_boolean(this.isGetTimeList, 3);
				}

				if (this.has_field.has_field(4)) {
					this.serialize.write_integer(this.beginIndex, 4);
				}

				if (this.has_field.has_field(5)) {
					this.serialize.write_integer(this.lastIndex, 5);
				}

				return this.serialize.close();
			}

			long _month;
			public long month {
				get {
					return this._month;
				}
				set {
					this.has_field.set_field(0, true);
					this._month = value;
				}
			}
			public bool HasMonth {
				get {
					return this.has_field.has_field(0);
				}
			}
			long _day;
			public long day {
				get {
					return this._day;
				}
				set {
					this.has_field.set_field(1, true);
					this._day = value;
				}
			}
			public bool HasDay {
				get {
					return this.has_field.has_field(1);
				}
			}
			long _year;
			public long year {
				get {
					return this._year;
				}
				set {
					this.has_field.set_field(2, true);
					this._year = value;
				}
			}
			public bool HasYear {
				get {
					return this.has_field.has_field(2);
				}
			}
			/// <summary>
			/// Reads false when unset. HasIsGetTimeList separates an explicit false from an absent
			/// flag, and only the explicit false is sent.
			/// </summary>
			bool _isGetTimeList;
			public bool isGetTimeList {
				get {
					return this._isGetTimeList;
				}
				set {
					this.has_field.set_field(3, true);
					this._isGetTimeList = value;
				}
			}
			public bool HasIsGetTimeList {
				get {
					return this.has_field.has_field(3);
				}
			}
			/// <summary>
			/// An unset index reads as 0, the same as an explicit 0; HasBeginIndex and HasLastIndex
			/// tell them apart.
			/// </summary>
			long _beginIndex;
			public long beginIndex {
				get {
					return this._beginIndex;
				}
				set {
					this.has_field.set_field(4, true);
					this._beginIndex = value;
				}
			}
			public bool HasBeginIndex {
				get {
					return this.has_field.has_field(4);
				}
			}
			long _lastIndex;
			public long lastIndex {
				get {
					return this._lastIndex;
				}
				set {
					this.has_field.set_field(5, true);
					this._lastIndex = value;
				}
			}
			public bool HasLastIndex {
				get {
					return this.has_field.has_field(5);
				}
			}
		}

		/// <summary>
		/// Response message with nine tags, 0 to 8. Tag 0, the videosInfos list, and tag 4, the
		/// timeList, are the only list-valued tags.
		/// </summary>
		public class response : SprotoTypeBase {
			private static int max_field_count = 9;
			public response() : base(max_field_count) {
			}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}
			/// <summary>
			/// Loops until read_tag returns -1. Tags 0 to 8 each have a case, and any higher tag is
			/// skipped by read_unknow_data.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
						case 0:
							// The type argument resolves to the videosInfo nested in this
							// response, so each element uses the fifteen-field layout.
							this.videosInfos = this.deserialize.read_obj_list<videosInfo>();
							break;
						case 1:
							this.month = this.deserialize.read_integer();
							break;
						case 2:
							this.day = this.deserialize.read_integer();
							break;
						case 3:
							this.year = this.deserialize.read_integer();
							break;
						case 4:
							// Here timesInfo means this response's own three-field record, not the
							// four-field one in the newspaper date list response, although both
							// share the name.
							this.timeList = this.deserialize.read_obj_list<timesInfo>();
							break;
						case 5:
							this.isGetTimeList = this.deserialize.read_boolean();
							break;
						case 6:
							this.beginIndex = this.deserialize.read_integer();
							break;
						case 7:
							this.lastIndex = this.deserialize.read_integer();
							break;
						case 8:
							// allNum is an independent integer at tag 8; decode does not compare
							// it with the length of videosInfos or with the index bounds.
							this.allNum = this.deserialize.read_integer();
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
					// Each list is passed whole to write_obj under its tag, and it is written
					// whenever its property was assigned, including when the list is empty.
					this.serialize.write_obj<NewRandomPkRec_GetRandomPkVideos.response.videosInfo>(this.videosInfos, 0);
				}

				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.month, 1);
				}

				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.day, 2);
				}

				if (this.has_field.has_field(3)) {
					this.serialize.write_integer(this.year, 3);
				}

				if (this.has_field.has_field(4)) {
					this.serialize.write_obj<NewRandomPkRec_GetRandomPkVideos.response.timesInfo>(this.timeList, 4);
				}

				if (this.has_field.has_field(5)) {
					this.serialize.write_boolean(this.isGetTimeList, 5);
				}

				if (this.has_field.has_field(6)) {
					this.serialize.write_integer(this.beginIndex, 6);
				}

				if (this.has_field.has_field(7)) {
					this.serialize.write_integer(this.lastIndex, 7);
				}

				// allNum is written last because it has the highest tag.
				if (this.has_field.has_field(8)) {
					this.serialize.write_integer(this.allNum, 8);
				}

				return this.serialize.close();
			}

			/// <summary>
			/// Stays null until tag 0 is decoded or the property is assigned, so check
			/// HasVideosInfos before iterating.
			/// </summary>
			List<NewRandomPkRec_GetRandomPkVideos.response.videosInfo> _videosInfos;
			public List<NewRandomPkRec_GetRandomPkVideos.response.videosInfo> videosInfos {
				get {
					return this._videosInfos;
				}
				set {
					this.has_field.set_field(0, true);
					this._videosInfos = value;
				}
			}
			public bool HasVideosInfos {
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
			long _year;
			public long year {
				get {
					return this._year;
				}
				set {
					this.has_field.set_field(3, true);
					this._year = value;
				}
			}
			public bool HasYear {
				get {
					return this.has_field.has_field(3);
				}
			}
			/// <summary>
			/// Filled by decode only when tag 4 is in the buffer; otherwise it stays null and
			/// HasTimeList is false.
			/// </summary>
			List<NewRandomPkRec_GetRandomPkVideos.response.timesInfo> _timeList;
			public List<NewRandomPkRec_GetRandomPkVideos.response.timesInfo> timeList {
				get {
					return this._timeList;
				}
				set {
					this.has_field.set_field(4, true);
					this._timeList = value;
				}
			}
			public bool HasTimeList {
				get {
					return this.has_field.has_field(4);
				}
			}
			/// <summary>
			/// No code here links this flag to whether timeList was filled, so HasTimeList is the
			/// direct check for the list.
			/// </summary>
			bool _isGetTimeList;
			public bool isGetTimeList {
				get {
					return this._isGetTimeList;
				}
				set {
					this.has_field.set_field(5, true);
					this._isGetTimeList = value;
				}
			}
			public bool HasIsGetTimeList {
				get {
					return this.has_field.has_field(5);
				}
			}
			long _beginIndex;
			public long beginIndex {
				get {
					return this._beginIndex;
				}
				set {
					this.has_field.set_field(6, true);
					this._beginIndex = value;
				}
			}
			public bool HasBeginIndex {
				get {
					return this.has_field.has_field(6);
				}
			}
			/// <summary>
			/// lastIndex at tag 7 and beginIndex at tag 6 are stored as given; neither is derived
			/// from the other or from allNum.
			/// </summary>
			long _lastIndex;
			public long lastIndex {
				get {
					return this._lastIndex;
				}
				set {
					this.has_field.set_field(7, true);
					this._lastIndex = value;
				}
			}
			public bool HasLastIndex {
				get {
					return this.has_field.has_field(7);
				}
			}
			long _allNum;
			public long allNum {
				get {
					return this._allNum;
				}
				set {
					this.has_field.set_field(8, true);
					this._allNum = value;
				}
			}
			public bool HasAllNum {
				get {
					return this.has_field.has_field(8);
				}
			}

			/// <summary>
			/// Three-field date record used for timeList. It puts year at tag 0, while the
			/// enclosing response puts year at tag 3.
			/// </summary>
			public class timesInfo : SprotoTypeBase {
				private static int max_field_count = 3;
				public timesInfo() : base(max_field_count) {
				}
				public timesInfo(byte[] buffer) : base(max_field_count, buffer) {
					this.decode();
				}
				protected override void decode() {
					int tag = -1;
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

							default:
								this.deserialize.read_unknow_data();
								break;
						}
					}
				}

				// Serialize all fields of a structure and send them
				public override int encode(SprotoStream stream) {
					this.serialize.open(stream);

					// A date with only year and month set writes tags 0 and 1 and leaves day
					// absent; the reader then sees day as 0 with HasDay false.
					if (this.has_field.has_field(0)) {
						this.serialize.write_integer(this.year, 0);
					}

					if (this.has_field.has_field(1)) {
						this.serialize.write_integer(this.month, 1);
					}

					if (this.has_field.has_field(2)) {
						this.serialize.write_integer(this.day, 2);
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
			}

			/// <summary>
			/// Per-entry record of videosInfos with fifteen tags: tag 0 fname, tags 1 and 2 time
			/// and turn, tags 3 to 7 the left side, tags 8 to 12 the right side, tag 13 isLeftWin
			/// and tag 14 manorId.
			/// </summary>
			public class videosInfo : SprotoTypeBase {
				private static int max_field_count = 15;
				public videosInfo() : base(max_field_count) {
				}
				public videosInfo(byte[] buffer) : base(max_field_count, buffer) {
					this.decode();
				}
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag())) {
						switch (tag) {
							case 0:
								// Strings come through read_string and integers through
								// read_integer; the image, ride image and count fields are all
								// integers stored as long.
								this.fname = this.deserialize.read_string();
								break;
							case 1:
								this.time = this.deserialize.read_integer();
								break;
							case 2:
								this.turn = this.deserialize.read_integer();
								break;
							case 3:
								this.leftRoleName = this.deserialize.read_string();
								break;
							case 4:
								this.leftRoleImage = this.deserialize.read_integer();
								break;
							case 5:
								this.leftRoleRideImage = this.deserialize.read_integer();
								break;
							case 6:
								this.leftRoleNum = this.deserialize.read_integer();
								break;
							case 7:
								this.leftRoleGuildName = this.deserialize.read_string();
								break;
							case 8:
								// Right-side tags 8 to 12 repeat the left-side layout of tags 3 to
								// 7 shifted by five. For example, rightRoleNum is tag 11 where
								// leftRoleNum is tag 6.
								this.rightRoleName = this.deserialize.read_string();
								break;
							case 9:
								this.rightRoleImage = this.deserialize.read_integer();
								break;
							case 10:
								this.rightRoleRideImage = this.deserialize.read_integer();
								break;
							case 11:
								this.rightRoleNum = this.deserialize.read_integer();
								break;
							case 12:
								this.rightRoleGuildName = this.deserialize.read_string();
								break;
							case 13:
								// isLeftWin is the only boolean in this record. When unset it
								// reads false, and HasIsLeftWin separates that from a received
								// false.
								this.isLeftWin = this.deserialize.read_boolean();
								break;
							case 14:
								this.manorId = this.deserialize.read_integer();
								break;

							default:
								this.deserialize.read_unknow_data();
								break;
						}
					}
				}

				// Serialize all fields of a structure and send them
				public override int encode(SprotoStream stream) {
					// Fields are written in ascending tag order, 0 through 14, each only if its
					// presence bit is set.
					this.serialize.open(stream);

					if (this.has_field.has_field(0)) {
						this.serialize.write_string(this.fname, 0);
					}

					if (this.has_field.has_field(1)) {
						this.serialize.write_integer(this.time, 1);
					}

					if (this.has_field.has_field(2)) {
						this.serialize.write_integer(this.turn, 2);
					}

					if (this.has_field.has_field(3)) {
						this.serialize.write_string(this.leftRoleName, 3);
					}

					if (this.has_field.has_field(4)) {
						this.serialize.write_integer(this.leftRoleImage, 4);
					}

					if (this.has_field.has_field(5)) {
						this.serialize.write_integer(this.leftRoleRideImage, 5);
					}

					if (this.has_field.has_field(6)) {
						this.serialize.write_integer(this.leftRoleNum, 6);
					}

					if (this.has_field.has_field(7)) {
						this.serialize.write_string(this.leftRoleGuildName, 7);
					}

					if (this.has_field.has_field(8)) {
						this.serialize.write_string(this.rightRoleName, 8);
					}

					if (this.has_field.has_field(9)) {
						this.serialize.write_integer(this.rightRoleImage, 9);
					}

					if (this.has_field.has_field(10)) {
						this.serialize.write_integer(this.rightRoleRideImage, 10);
					}

					if (this.has_field.has_field(11)) {
						this.serialize.write_integer(this.rightRoleNum, 11);
					}

					if (this.has_field.has_field(12)) {
						this.serialize.write_string(this.rightRoleGuildName, 12);
					}

					if (this.has_field.has_field(13)) {
						this.serialize.write_boolean(this.isLeftWin, 13);
					}

					if (this.has_field.has_field(14)) {
						this.serialize.write_integer(this.manorId, 14);
					}

					return this.serialize.close();
				}

				/// <summary>
				/// Null until tag 0 is decoded or fname is assigned, and the same holds for the
				/// other string fields at tags 3, 7, 8 and 12.
				/// </summary>
				string _fname;
				public string fname {
					get {
						return this._fname;
					}
					set {
						this.has_field.set_field(0, true);
						this._fname = value;
					}
				}
				public bool HasFname {
					get {
						return this.has_field.has_field(0);
					}
				}
				long _time;
				public long time {
					get {
						return this._time;
					}
					set {
						this.has_field.set_field(1, true);
						this._time = value;
					}
				}
				public bool HasTime {
					get {
						return this.has_field.has_field(1);
					}
				}
				long _turn;
				public long turn {
					get {
						return this._turn;
					}
					set {
						this.has_field.set_field(2, true);
						this._turn = value;
					}
				}
				public bool HasTurn {
					get {
						return this.has_field.has_field(2);
					}
				}
				string _leftRoleName;
				public string leftRoleName {
					get {
						return this._leftRoleName;
					}
					set {
						this.has_field.set_field(3, true);
						this._leftRoleName = value;
					}
				}
				public bool HasLeftRoleName {
					get {
						return this.has_field.has_field(3);
					}
				}
				long _leftRoleImage;
				public long leftRoleImage {
					get {
						return this._leftRoleImage;
					}
					set {
						this.has_field.set_field(4, true);
						this._leftRoleImage = value;
					}
				}
				public bool HasLeftRoleImage {
					get {
						return this.has_field.has_field(4);
					}
				}
				long _leftRoleRideImage;
				public long leftRoleRideImage {
					get {
						return this._leftRoleRideImage;
					}
					set {
						this.has_field.set_field(5, true);
						this._leftRoleRideImage = value;
					}
				}
				public bool HasLeftRoleRideImage {
					get {
						return this.has_field.has_field(5);
					}
				}
				long _leftRoleNum;
				public long leftRoleNum {
					get {
						return this._leftRoleNum;
					}
					set {
						this.has_field.set_field(6, true);
						this._leftRoleNum = value;
					}
				}
				public bool HasLeftRoleNum {
					get {
						return this.has_field.has_field(6);
					}
				}
				string _leftRoleGuildName;
				public string leftRoleGuildName {
					get {
						return this._leftRoleGuildName;
					}
					set {
						this.has_field.set_field(7, true);
						this._leftRoleGuildName = value;
					}
				}
				public bool HasLeftRoleGuildName {
					get {
						return this.has_field.has_field(7);
					}
				}
				string _rightRoleName;
				public string rightRoleName {
					get {
						return this._rightRoleName;
					}
					set {
						this.has_field.set_field(8, true);
						this._rightRoleName = value;
					}
				}
				public bool HasRightRoleName {
					get {
						return this.has_field.has_field(8);
					}
				}
				long _rightRoleImage;
				public long rightRoleImage {
					get {
						return this._rightRoleImage;
					}
					set {
						this.has_field.set_field(9, true);
						this._rightRoleImage = value;
					}
				}
				public bool HasRightRoleImage {
					get {
						return this.has_field.has_field(9);
					}
				}
				long _rightRoleRideImage;
				public long rightRoleRideImage {
					get {
						return this._rightRoleRideImage;
					}
					set {
						this.has_field.set_field(10, true);
						this._rightRoleRideImage = value;
					}
				}
				public bool HasRightRoleRideImage {
					get {
						return this.has_field.has_field(10);
					}
				}
				long _rightRoleNum;
				public long rightRoleNum {
					get {
						return this._rightRoleNum;
					}
					set {
						this.has_field.set_field(11, true);
						this._rightRoleNum = value;
					}
				}
				public bool HasRightRoleNum {
					get {
						return this.has_field.has_field(11);
					}
				}
				string _rightRoleGuildName;
				public string rightRoleGuildName {
					get {
						return this._rightRoleGuildName;
					}
					set {
						this.has_field.set_field(12, true);
						this._rightRoleGuildName = value;
					}
				}
				public bool HasRightRoleGuildName {
					get {
						return this.has_field.has_field(12);
					}
				}
				bool _isLeftWin;
				public bool isLeftWin {
					get {
						return this._isLeftWin;
					}
					set {
						this.has_field.set_field(13, true);
						this._isLeftWin = value;
					}
				}
				public bool HasIsLeftWin {
					get {
						return this.has_field.has_field(13);
					}
				}
				/// <summary>
				/// manorId uses the highest tag, 14, so the fifteen tags run 0 to 14 and match
				/// max_field_count.
				/// </summary>
				long _manorId;
				public long manorId {
					get {
						return this._manorId;
					}
					set {
						this.has_field.set_field(14, true);
						this._manorId = value;
					}
				}
				public bool HasManorId {
					get {
						return this.has_field.has_field(14);
					}
				}
			}
		}
	}
}
