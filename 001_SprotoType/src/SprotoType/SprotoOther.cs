/*
 * Defines message classes for several request and response exchanges, each outer class pairing a
 * request type and a response type built on SprotoTypeBase. Every message class follows one
 * pattern. Assigning a property stores the value and marks its tag present in has_field. encode
 * visits the tags in ascending order and writes only the present ones between serialize.open and
 * serialize.close. decode loops on read_tag until it returns -1 and sends each known tag back
 * through its property setter, so a decoded object reports HasX as true for exactly the known
 * fields it received.
 */
using Sproto;
using System.Collections.Generic;


namespace SprotoType
{
	/// <summary>
	/// Groups the request and response types for one exchange. The outer class holds no fields, and
	/// its constructor does nothing.
	/// </summary>
	public class Other_Bank {
		public Other_Bank() {
		}
		/// <summary>
		/// Request with three tagged fields: type at tag 0, extra at tag 1 and page at tag 2.
		/// </summary>
		public class request : SprotoTypeBase {
			/// <summary>
			/// Equals the number of tags this class uses (0 through 2) and is passed to the base
			/// constructor. Adding a field means adding its tag to decode, to encode, to its setter
			/// and to its Has property, and raising this count.
			/// </summary>
			private static int max_field_count = 3;
			public request() : base(max_field_count) {
			}

			/// <summary>
			/// Decoding constructor. C# runs the base constructor with the buffer first, so decode
			/// runs only after the base has received the buffer, and the object comes back already
			/// populated.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			/// <summary>
			/// Reads tags until read_tag returns -1. Tags may arrive in any order because each pass
			/// dispatches on the tag alone. If a tag repeats, the later value overwrites the
			/// earlier one. Assignments go through the properties, so each decoded field also gets
			/// its presence flag.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.type = this.deserialize.read_integer();
						break;
					case 1:
						this.extra = this.deserialize.read_string();
						break;
					case 2:
						this.page = this.deserialize.read_integer();
						break;
					// Any tag outside 0 to 2 is handed to read_unknow_data and sets no property or
					// flag. The known tags around it are still read.
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// Writes only fields whose presence flag is set, in ascending tag order, and returns
			/// whatever serialize.close reports. An unassigned property is skipped entirely rather
			/// than written as 0 or null. For example, with only page = 2 assigned, just tag 2 is
			/// written.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.type, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_string(this.extra, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.page, 2);
				}
				return this.serialize.close();
			}

			/// <summary>
			/// Backing field that holds 0 until assigned. HasType is what tells an unset type from
			/// an explicit 0.
			/// </summary>
			long _type;
			public long type {
				get {
					return this._type;
				}
				// Marks tag 0 present before storing the value. No member in this class clears a
				// flag, so once assigned, the field is included by every later encode.
				set {
					this.has_field.set_field(0, true);
					this._type = value;
				}
			}
			/// <summary>
			/// Becomes true once type is assigned, either directly or by decode.
			/// </summary>
			public bool HasType {
				get {
					return this.has_field.has_field(0);
				}
			}
			string _extra;
			public string extra {
				get {
					return this._extra;
				}
				// Assigning null here still marks tag 1 present, so encode then passes that null
				// to write_string.
				set {
					this.has_field.set_field(1, true);
					this._extra = value;
				}
			}
			public bool HasExtra {
				get {
					return this.has_field.has_field(1);
				}
			}
			/// <summary>
			/// Same pattern as type, bound to tag 2. The index in the setter and in HasPage must
			/// match the one used in decode and encode.
			/// </summary>
			long _page;
			public long page {
				get {
					return this._page;
				}
				set {
					this.has_field.set_field(2, true);
					this._page = value;
				}
			}
			public bool HasPage {
				get {
					return this.has_field.has_field(2);
				}
			}
		}
		/// <summary>
		/// Response carrying a list of bankData entries at tag 0 and maxPage at tag 1.
		/// </summary>
		public class response : SprotoTypeBase {
			private static int max_field_count = 2;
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
						// read_obj_list builds each element as a response.bankData, so this type
						// argument must match the one given to write_obj in encode.
						this.bankDatas = this.deserialize.read_obj_list<response.bankData>();
						break;
					case 1:
						this.maxPage = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					// The whole list goes out under the single tag 0. The individual entries get
					// no tags of their own at this level.
					this.serialize.write_obj<response.bankData>(this.bankDatas, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.maxPage, 1);
				}
				return this.serialize.close();
			}

			/// <summary>
			/// Stays null until assigned or decoded. HasBankDatas separates a list that was never
			/// set from one that was set.
			/// </summary>
			List<response.bankData> _bankDatas;
			public List<response.bankData> bankDatas {
				get {
					return this._bankDatas;
				}
				// Stores the reference as given without copying the list, so changes made to that
				// list afterwards are what the next encode receives.
				set {
					this.has_field.set_field(0, true);
					this._bankDatas = value;
				}
			}
			public bool HasBankDatas {
				get {
					return this.has_field.has_field(0);
				}
			}
			/// <summary>
			/// Integer at tag 1, independent of the list. A response can carry maxPage with no
			/// bankDatas, or the reverse.
			/// </summary>
			long _maxPage;
			public long maxPage {
				get {
					return this._maxPage;
				}
				set {
					this.has_field.set_field(1, true);
					this._maxPage = value;
				}
			}
			public bool HasMaxPage {
				get {
					return this.has_field.has_field(1);
				}
			}

			/// <summary>
			/// Element type of bankDatas, with seven tagged fields at tags 0 to 6. It uses the same
			/// presence-flag pattern and can also be built on its own from a byte buffer.
			/// </summary>
			public class bankData : SprotoTypeBase {
				/// <summary>
				/// Matches tags 0 through 6 used below.
				/// </summary>
				private static int max_field_count = 7;
				public bankData() : base(max_field_count) {
				}

				public bankData(byte[] buffer) : base(max_field_count, buffer) {
					this.decode();
				}

				/// <summary>
				/// Tags here are local to bankData. Tag 0 means currencyType in this class but
				/// bankDatas in the enclosing response.
				/// </summary>
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag())) {
						switch (tag) {
						case 0:
							this.currencyType = this.deserialize.read_integer();
							break;
						case 1:
							this.currencyNum = this.deserialize.read_integer();
							break;
						case 2:
							this.date = this.deserialize.read_integer();
							break;
						case 3:
							this.rate = this.deserialize.read_integer();
							break;
						// ID is the only string field of bankData; every other tag is read as an
						// integer. The calls for tag 4 in decode and in encode must both stay
						// string-typed.
						case 4:
							this.ID = this.deserialize.read_string();
							break;
						case 5:
							this.overDate = this.deserialize.read_integer();
							break;
						case 6:
							this.badRate = this.deserialize.read_integer();
							break;
						default:
							this.deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Same present-only, ascending-tag writing as the other encode methods. An entry
				/// decoded with only tags 0 and 1 re-encodes only those two.
				/// </summary>
				public override int encode(SprotoStream stream) {
					this.serialize.open(stream);
					if (this.has_field.has_field(0)) {
						this.serialize.write_integer(this.currencyType, 0);
					}
					if (this.has_field.has_field(1)) {
						this.serialize.write_integer(this.currencyNum, 1);
					}
					if (this.has_field.has_field(2)) {
						this.serialize.write_integer(this.date, 2);
					}
					if (this.has_field.has_field(3)) {
						this.serialize.write_integer(this.rate, 3);
					}
					if (this.has_field.has_field(4)) {
						this.serialize.write_string(this.ID, 4);
					}
					if (this.has_field.has_field(5)) {
						this.serialize.write_integer(this.overDate, 5);
					}
					if (this.has_field.has_field(6)) {
						this.serialize.write_integer(this.badRate, 6);
					}
					return this.serialize.close();
				}

				/// <summary>
				/// Holds 0 until assigned. Check HasCurrencyType before treating 0 as a real value.
				/// </summary>
				long _currencyType;
				public long currencyType {
					get {
						return this._currencyType;
					}
					set {
						this.has_field.set_field(0, true);
						this._currencyType = value;
					}
				}
				public bool HasCurrencyType {
					get {
						return this.has_field.has_field(0);
					}
				}
				long _currencyNum;
				public long currencyNum {
					get {
						return this._currencyNum;
					}
					set {
						this.has_field.set_field(1, true);
						this._currencyNum = value;
					}
				}
				public bool HasCurrencyNum {
					get {
						return this.has_field.has_field(1);
					}
				}
				/// <summary>
				/// date sits at tag 2. Like every long here, it reads 0 when absent, with HasDate
				/// false.
				/// </summary>
				long _date;
				public long date {
					get {
						return this._date;
					}
					set {
						this.has_field.set_field(2, true);
						this._date = value;
					}
				}
				public bool HasDate {
					get {
						return this.has_field.has_field(2);
					}
				}
				/// <summary>
				/// rate at tag 3 and badRate at tag 6 are separate fields, each flagged on its own.
				/// </summary>
				long _rate;
				public long rate {
					get {
						return this._rate;
					}
					set {
						this.has_field.set_field(3, true);
						this._rate = value;
					}
				}
				public bool HasRate {
					get {
						return this.has_field.has_field(3);
					}
				}
				/// <summary>
				/// Null until assigned; assigning null still marks tag 4 present.
				/// </summary>
				string _ID;
				public string ID {
					get {
						return this._ID;
					}
					set {
						this.has_field.set_field(4, true);
						this._ID = value;
					}
				}
				public bool HasID {
					get {
						return this.has_field.has_field(4);
					}
				}
				/// <summary>
				/// overDate uses tag 5. Its setter, HasOverDate, decode and encode must all keep
				/// that index or they fall out of step.
				/// </summary>
				long _overDate;
				public long overDate {
					get {
						return this._overDate;
					}
					set {
						this.has_field.set_field(5, true);
						this._overDate = value;
					}
				}
				public bool HasOverDate {
					get {
						return this.has_field.has_field(5);
					}
				}
				long _badRate;
				public long badRate {
					get {
						return this._badRate;
					}
					set {
						this.has_field.set_field(6, true);
						this._badRate = value;
					}
				}
				public bool HasBadRate {
					get {
						return this.has_field.has_field(6);
					}
				}
			}
		}
	}
	/// <summary>
	/// Exchange with one integer field in the request and one boolean in the response.
	/// </summary>
	public class Other_BuyRechargeItem {
		public Other_BuyRechargeItem() {
		}
		public class request : SprotoTypeBase {
			/// <summary>
			/// One field, at tag 0.
			/// </summary>
			private static int max_field_count = 1;
			public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			/// <summary>
			/// Only tag 0 maps to a property; every other tag goes to read_unknow_data.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.tradeId = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// If tradeId was never assigned, nothing is written between open and close.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.tradeId, 0);
				}
				return this.serialize.close();
			}

			long _tradeId;
			public long tradeId {
				get {
					return this._tradeId;
				}
				set {
					this.has_field.set_field(0, true);
					this._tradeId = value;
				}
			}
			/// <summary>
			/// False on a freshly constructed request, even though tradeId already reads 0.
			/// </summary>
			public bool HasTradeId {
				get {
					return this.has_field.has_field(0);
				}
			}
		}
		public class response : SprotoTypeBase {
			private static int max_field_count = 1;
			public response() : base(max_field_count) {
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			/// <summary>
			/// Reads tag 0 as a boolean and stores it through isOK, which makes HasIsOK true.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.isOK = this.deserialize.read_boolean();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean(this.isOK, 0);
				}
				return this.serialize.close();
			}

			/// <summary>
			/// Holds false until assigned. Without HasIsOK, a missing result and an explicit false
			/// look the same.
			/// </summary>
			bool _isOK;
			public bool isOK {
				get {
					return this._isOK;
				}
				set {
					this.has_field.set_field(0, true);
					this._isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return this.has_field.has_field(0);
				}
			}
		}
	}
	/// <summary>
	/// Request carries four counts at tags 0 to 3. The response is a single boolean at tag 0.
	/// </summary>
	public class Other_ExChangeMMItem {
		public Other_ExChangeMMItem() {
		}
		public class request : SprotoTypeBase {
			private static int max_field_count = 4;
			public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			/// <summary>
			/// The four counts are independent. Input that carries only fireNum leaves the other
			/// three at 0, with their Has properties false.
			/// </summary>
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.earthNum = this.deserialize.read_integer();
						break;
					case 1:
						this.warterNum = this.deserialize.read_integer();
						break;
					case 2:
						this.fireNum = this.deserialize.read_integer();
						break;
					case 3:
						this.windNum = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// For example, with earthNum = 5 and windNum = 1 assigned, only tags 0 and 3 are
			/// written, in that order.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.earthNum, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.warterNum, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer(this.fireNum, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_integer(this.windNum, 3);
				}
				return this.serialize.close();
			}

			long _earthNum;
			public long earthNum {
				get {
					return this._earthNum;
				}
				set {
					this.has_field.set_field(0, true);
					this._earthNum = value;
				}
			}
			public bool HasEarthNum {
				get {
					return this.has_field.has_field(0);
				}
			}
			/// <summary>
			/// Bound to tag 1; the name is used as spelled in every matching member.
			/// </summary>
			long _warterNum;
			public long warterNum {
				get {
					return this._warterNum;
				}
				set {
					this.has_field.set_field(1, true);
					this._warterNum = value;
				}
			}
			public bool HasWarterNum {
				get {
					return this.has_field.has_field(1);
				}
			}
			long _fireNum;
			public long fireNum {
				get {
					return this._fireNum;
				}
				set {
					this.has_field.set_field(2, true);
					this._fireNum = value;
				}
			}
			public bool HasFireNum {
				get {
					return this.has_field.has_field(2);
				}
			}
			long _windNum;
			public long windNum {
				get {
					return this._windNum;
				}
				set {
					this.has_field.set_field(3, true);
					this._windNum = value;
				}
			}
			public bool HasWindNum {
				get {
					return this.has_field.has_field(3);
				}
			}
		}
		/// <summary>
		/// Same shape as the response of Other_BuyRechargeItem: one boolean at tag 0.
		/// </summary>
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
						this.isOK = this.deserialize.read_boolean();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean(this.isOK, 0);
				}
				return this.serialize.close();
			}

			/// <summary>
			/// Holds false until assigned or decoded.
			/// </summary>
			bool _isOK;
			public bool isOK {
				get {
					return this._isOK;
				}
				set {
					this.has_field.set_field(0, true);
					this._isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return this.has_field.has_field(0);
				}
			}
		}
	}
	/// <summary>
	/// Exchange whose request sends two indexes and whose response returns a boolean plus an index.
	/// </summary>
	public class Other_FastTransPet {
		public Other_FastTransPet() {
		}
		/// <summary>
		/// petIndex is at tag 0 and mmIndex at tag 1.
		/// </summary>
		public class request : SprotoTypeBase {
			private static int max_field_count = 2;
			public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.petIndex = this.deserialize.read_integer();
						break;
					case 1:
						this.mmIndex = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.petIndex, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.mmIndex, 1);
				}
				return this.serialize.close();
			}

			long _petIndex;
			public long petIndex {
				get {
					return this._petIndex;
				}
				set {
					this.has_field.set_field(0, true);
					this._petIndex = value;
				}
			}
			public bool HasPetIndex {
				get {
					return this.has_field.has_field(0);
				}
			}
			long _mmIndex;
			public long mmIndex {
				get {
					return this._mmIndex;
				}
				set {
					this.has_field.set_field(1, true);
					this._mmIndex = value;
				}
			}
			public bool HasMmIndex {
				get {
					return this.has_field.has_field(1);
				}
			}
		}
		/// <summary>
		/// petIndex sits at tag 1 here but at tag 0 in the request, because each class numbers its
		/// own tags.
		/// </summary>
		public class response : SprotoTypeBase {
			private static int max_field_count = 2;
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
						this.isOK = this.deserialize.read_boolean();
						break;
					case 1:
						this.petIndex = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// Writes isOK then petIndex, each only if assigned.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean(this.isOK, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.petIndex, 1);
				}
				return this.serialize.close();
			}

			bool _isOK;
			public bool isOK {
				get {
					return this._isOK;
				}
				set {
					this.has_field.set_field(0, true);
					this._isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return this.has_field.has_field(0);
				}
			}
			/// <summary>
			/// Holds 0 until assigned. HasPetIndex tells an absent index from index 0.
			/// </summary>
			long _petIndex;
			public long petIndex {
				get {
					return this._petIndex;
				}
				set {
					this.has_field.set_field(1, true);
					this._petIndex = value;
				}
			}
			public bool HasPetIndex {
				get {
					return this.has_field.has_field(1);
				}
			}
		}
	}
	/// <summary>
	/// Exchange whose request and response carry no fields.
	/// </summary>
	public class Other_GendManorFightIsOpen {
		public Other_GendManorFightIsOpen() {
		}
		public class request : SprotoTypeBase {
			/// <summary>
			/// Zero fields, so no member of this class ever calls set_field.
			/// </summary>
			private static int max_field_count = 0;
			public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			/// <summary>
			/// Has no case labels: every tag read goes to read_unknow_data, and the object keeps
			/// nothing from the buffer.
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

			/// <summary>
			/// Nothing is written between open and close, so the encoded body holds no fields.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				return this.serialize.close();
			}
		}
		public class response : SprotoTypeBase {
			private static int max_field_count = 0;
			public response() : base(max_field_count) {
			}

			public response(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			/// <summary>
			/// Same as the request's decode: every tag goes to read_unknow_data.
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

			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				return this.serialize.close();
			}
		}
	}
	/// <summary>
	/// Exchange whose response holds a rank map, four flags and two integers.
	/// </summary>
	public class Other_GetActivityRank {
		public Other_GetActivityRank() {
		}
		/// <summary>
		/// Request with action at tag 0 and petIndex at tag 1.
		/// </summary>
		public class request : SprotoTypeBase {
			private static int max_field_count = 2;
			public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.action = this.deserialize.read_integer();
						break;
					case 1:
						this.petIndex = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.action, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer(this.petIndex, 1);
				}
				return this.serialize.close();
			}

			long _action;
			public long action {
				get {
					return this._action;
				}
				set {
					this.has_field.set_field(0, true);
					this._action = value;
				}
			}
			public bool HasAction {
				get {
					return this.has_field.has_field(0);
				}
			}
			long _petIndex;
			public long petIndex {
				get {
					return this._petIndex;
				}
				set {
					this.has_field.set_field(1, true);
					this._petIndex = value;
				}
			}
			public bool HasPetIndex {
				get {
					return this.has_field.has_field(1);
				}
			}
		}
		/// <summary>
		/// Response with seven fields at tags 0 to 6. The rank data at tag 0 is a dictionary rather
		/// than a list.
		/// </summary>
		public class response : SprotoTypeBase {
			private static int max_field_count = 7;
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
						// The delegate supplies read_map with each entry's key, taken from the
						// entry's order field. An entry whose order is 3, for example, ends up
						// under key 3.
						this.rankInfo = this.deserialize.read_map<long, ActvityRankInfo>(delegate (ActvityRankInfo v)
						{
							return v.order;
						});
						break;
					case 1:
						// Tags 1 to 4 are all booleans read with read_boolean, each stored through
						// its own property.
						this.isOpen = this.deserialize.read_boolean();
						break;
					case 2:
						this.getPetFlg = this.deserialize.read_boolean();
						break;
					case 3:
						this.getRewardFlg = this.deserialize.read_boolean();
						break;
					case 4:
						this.sendPetFlg = this.deserialize.read_boolean();
						break;
					case 5:
						// action is tag 5 here but tag 0 in the request.
						this.action = this.deserialize.read_integer();
						break;
					case 6:
						this.overDate = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// Same present-only, ascending-tag writing. The dictionary is handed to write_obj
			/// whole under tag 0.
			/// </summary>
			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_obj<long, ActvityRankInfo>(this.rankInfo, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_boolean(this.isOpen, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_boolean(this.getPetFlg, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_boolean(this.getRewardFlg, 3);
				}
				if (this.has_field.has_field(4)) {
					this.serialize.write_boolean(this.sendPetFlg, 4);
				}
				if (this.has_field.has_field(5)) {
					this.serialize.write_integer(this.action, 5);
				}
				if (this.has_field.has_field(6)) {
					this.serialize.write_integer(this.overDate, 6);
				}
				return this.serialize.close();
			}

			/// <summary>
			/// Null until assigned or decoded. After decode, its keys are the entries' order
			/// values.
			/// </summary>
			Dictionary<long, ActvityRankInfo> _rankInfo;
			public Dictionary<long, ActvityRankInfo> rankInfo {
				get {
					return this._rankInfo;
				}
				set {
					this.has_field.set_field(0, true);
					this._rankInfo = value;
				}
			}
			public bool HasRankInfo {
				get {
					return this.has_field.has_field(0);
				}
			}
			/// <summary>
			/// Holds false until assigned. HasIsOpen tells an absent flag from a false one, and the
			/// same holds for the three flags that follow.
			/// </summary>
			bool _isOpen;
			public bool isOpen {
				get {
					return this._isOpen;
				}
				set {
					this.has_field.set_field(1, true);
					this._isOpen = value;
				}
			}
			public bool HasIsOpen {
				get {
					return this.has_field.has_field(1);
				}
			}
			bool _getPetFlg;
			public bool getPetFlg {
				get {
					return this._getPetFlg;
				}
				set {
					this.has_field.set_field(2, true);
					this._getPetFlg = value;
				}
			}
			public bool HasGetPetFlg {
				get {
					return this.has_field.has_field(2);
				}
			}
			bool _getRewardFlg;
			public bool getRewardFlg {
				get {
					return this._getRewardFlg;
				}
				set {
					this.has_field.set_field(3, true);
					this._getRewardFlg = value;
				}
			}
			public bool HasGetRewardFlg {
				get {
					return this.has_field.has_field(3);
				}
			}
			bool _sendPetFlg;
			public bool sendPetFlg {
				get {
					return this._sendPetFlg;
				}
				set {
					this.has_field.set_field(4, true);
					this._sendPetFlg = value;
				}
			}
			public bool HasSendPetFlg {
				get {
					return this.has_field.has_field(4);
				}
			}
			/// <summary>
			/// Same name as the request's action but bound to tag 5 in this class.
			/// </summary>
			long _action;
			public long action {
				get {
					return this._action;
				}
				set {
					this.has_field.set_field(5, true);
					this._action = value;
				}
			}
			public bool HasAction {
				get {
					return this.has_field.has_field(5);
				}
			}
			/// <summary>
			/// Tag 6, the last of the seven counted by max_field_count.
			/// </summary>
			long _overDate;
			public long overDate {
				get {
					return this._overDate;
				}
				set {
					this.has_field.set_field(6, true);
					this._overDate = value;
				}
			}
			public bool HasOverDate {
				get {
					return this.has_field.has_field(6);
				}
			}
		}
	}
	/// <summary>
	/// Exchange that sends one integer and receives a list of videosInfo entries.
	/// </summary>
	public class Other_GetManorFightBattleList {
		public Other_GetManorFightBattleList() {
		}
		/// <summary>
		/// Single integer manorId at tag 0.
		/// </summary>
		public class request : SprotoTypeBase {
			private static int max_field_count = 1;
			public request() : base(max_field_count) {
			}

			public request(byte[] buffer) : base(max_field_count, buffer) {
				this.decode();
			}

			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = this.deserialize.read_tag())) {
					switch (tag) {
					case 0:
						this.manorId = this.deserialize.read_integer();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer(this.manorId, 0);
				}
				return this.serialize.close();
			}

			long _manorId;
			public long manorId {
				get {
					return this._manorId;
				}
				set {
					this.has_field.set_field(0, true);
					this._manorId = value;
				}
			}
			public bool HasManorId {
				get {
					return this.has_field.has_field(0);
				}
			}
		}
		/// <summary>
		/// Response with one field: the videosInfo list at tag 0.
		/// </summary>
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
						// Builds each list element as a response.videosInfo.
						this.videosInfos = this.deserialize.read_obj_list<response.videosInfo>();
						break;
					default:
						this.deserialize.read_unknow_data();
						break;
					}
				}
			}

			public override int encode(SprotoStream stream) {
				this.serialize.open(stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_obj<response.videosInfo>(this.videosInfos, 0);
				}
				return this.serialize.close();
			}

			/// <summary>
			/// Null until assigned or decoded. The reference is stored without copying.
			/// </summary>
			List<response.videosInfo> _videosInfos;
			public List<response.videosInfo> videosInfos {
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

			/// <summary>
			/// One list entry describing two sides. Tags 0 to 6 hold the left side and tags 7 to 13
			/// hold the same seven kinds of field for the right side.
			/// </summary>
			public class videosInfo : SprotoTypeBase {
				/// <summary>
				/// Fourteen, which is seven fields per side times two.
				/// </summary>
				private static int max_field_count = 14;
				public videosInfo() : base(max_field_count) {
				}

				public videosInfo(byte[] buffer) : base(max_field_count, buffer) {
					this.decode();
				}

				/// <summary>
				/// Each right-side tag is the matching left-side tag plus 7. For example,
				/// leftRoleGuildName is tag 4 and rightRoleGuildName is tag 11. Strings sit at tags
				/// 0, 4, 7 and 11, and every other tag is an integer.
				/// </summary>
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = this.deserialize.read_tag())) {
						switch (tag) {
						case 0:
							this.leftRoleName = this.deserialize.read_string();
							break;
						case 1:
							this.leftRoleImage = this.deserialize.read_integer();
							break;
						case 2:
							this.leftRoleRideImage = this.deserialize.read_integer();
							break;
						case 3:
							this.leftRoleNum = this.deserialize.read_integer();
							break;
						case 4:
							this.leftRoleGuildName = this.deserialize.read_string();
							break;
						case 5:
							this.leftRoleRid = this.deserialize.read_integer();
							break;
						case 6:
							this.leftRoleGuildId = this.deserialize.read_integer();
							break;
						// The right side begins here, mirroring cases 0 to 6.
						case 7:
							this.rightRoleName = this.deserialize.read_string();
							break;
						case 8:
							this.rightRoleImage = this.deserialize.read_integer();
							break;
						case 9:
							this.rightRoleRideImage = this.deserialize.read_integer();
							break;
						case 10:
							this.rightRoleNum = this.deserialize.read_integer();
							break;
						case 11:
							this.rightRoleGuildName = this.deserialize.read_string();
							break;
						case 12:
							this.rightRoleRid = this.deserialize.read_integer();
							break;
						case 13:
							this.rightRoleGuildId = this.deserialize.read_integer();
							break;
						default:
							this.deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Checks all 14 tags in ascending order. An entry with only the two names assigned
				/// writes tags 0 and 7 and nothing else.
				/// </summary>
				public override int encode(SprotoStream stream) {
					this.serialize.open(stream);
					if (this.has_field.has_field(0)) {
						this.serialize.write_string(this.leftRoleName, 0);
					}
					if (this.has_field.has_field(1)) {
						this.serialize.write_integer(this.leftRoleImage, 1);
					}
					if (this.has_field.has_field(2)) {
						this.serialize.write_integer(this.leftRoleRideImage, 2);
					}
					if (this.has_field.has_field(3)) {
						this.serialize.write_integer(this.leftRoleNum, 3);
					}
					if (this.has_field.has_field(4)) {
						this.serialize.write_string(this.leftRoleGuildName, 4);
					}
					if (this.has_field.has_field(5)) {
						this.serialize.write_integer(this.leftRoleRid, 5);
					}
					if (this.has_field.has_field(6)) {
						this.serialize.write_integer(this.leftRoleGuildId, 6);
					}
					if (this.has_field.has_field(7)) {
						this.serialize.write_string(this.rightRoleName, 7);
					}
					if (this.has_field.has_field(8)) {
						this.serialize.write_integer(this.rightRoleImage, 8);
					}
					if (this.has_field.has_field(9)) {
						this.serialize.write_integer(this.rightRoleRideImage, 9);
					}
					if (this.has_field.has_field(10)) {
						this.serialize.write_integer(this.rightRoleNum, 10);
					}
					if (this.has_field.has_field(11)) {
						this.serialize.write_string(this.rightRoleGuildName, 11);
					}
					if (this.has_field.has_field(12)) {
						this.serialize.write_integer(this.rightRoleRid, 12);
					}
					if (this.has_field.has_field(13)) {
						this.serialize.write_integer(this.rightRoleGuildId, 13);
					}
					return this.serialize.close();
				}

				/// <summary>
				/// Null until assigned. Tag 0, mirrored on the right by rightRoleName at tag 7.
				/// </summary>
				string _leftRoleName;
				public string leftRoleName {
					get {
						return this._leftRoleName;
					}
					set {
						this.has_field.set_field(0, true);
						this._leftRoleName = value;
					}
				}
				public bool HasLeftRoleName {
					get {
						return this.has_field.has_field(0);
					}
				}
				long _leftRoleImage;
				public long leftRoleImage {
					get {
						return this._leftRoleImage;
					}
					set {
						this.has_field.set_field(1, true);
						this._leftRoleImage = value;
					}
				}
				public bool HasLeftRoleImage {
					get {
						return this.has_field.has_field(1);
					}
				}
				long _leftRoleRideImage;
				public long leftRoleRideImage {
					get {
						return this._leftRoleRideImage;
					}
					set {
						this.has_field.set_field(2, true);
						this._leftRoleRideImage = value;
					}
				}
				public bool HasLeftRoleRideImage {
					get {
						return this.has_field.has_field(2);
					}
				}
				long _leftRoleNum;
				public long leftRoleNum {
					get {
						return this._leftRoleNum;
					}
					set {
						this.has_field.set_field(3, true);
						this._leftRoleNum = value;
					}
				}
				public bool HasLeftRoleNum {
					get {
						return this.has_field.has_field(3);
					}
				}
				string _leftRoleGuildName;
				public string leftRoleGuildName {
					get {
						return this._leftRoleGuildName;
					}
					set {
						this.has_field.set_field(4, true);
						this._leftRoleGuildName = value;
					}
				}
				public bool HasLeftRoleGuildName {
					get {
						return this.has_field.has_field(4);
					}
				}
				/// <summary>
				/// Integer at tag 5, mirrored by rightRoleRid at tag 12.
				/// </summary>
				long _leftRoleRid;
				public long leftRoleRid {
					get {
						return this._leftRoleRid;
					}
					set {
						this.has_field.set_field(5, true);
						this._leftRoleRid = value;
					}
				}
				public bool HasLeftRoleRid {
					get {
						return this.has_field.has_field(5);
					}
				}
				long _leftRoleGuildId;
				public long leftRoleGuildId {
					get {
						return this._leftRoleGuildId;
					}
					set {
						this.has_field.set_field(6, true);
						this._leftRoleGuildId = value;
					}
				}
				public bool HasLeftRoleGuildId {
					get {
						return this.has_field.has_field(6);
					}
				}
				/// <summary>
				/// First right-side field, at tag 7.
				/// </summary>
				string _rightRoleName;
				public string rightRoleName {
					get {
						return this._rightRoleName;
					}
					set {
						this.has_field.set_field(7, true);
						this._rightRoleName = value;
					}
				}
				public bool HasRightRoleName {
					get {
						return this.has_field.has_field(7);
					}
				}
				long _rightRoleImage;
				public long rightRoleImage {
					get {
						return this._rightRoleImage;
					}
					set {
						this.has_field.set_field(8, true);
						this._rightRoleImage = value;
					}
				}
				public bool HasRightRoleImage {
					get {
						return this.has_field.has_field(8);
					}
				}
				long _rightRoleRideImage;
				public long rightRoleRideImage {
					get {
						return this._rightRoleRideImage;
					}
					set {
						this.has_field.set_field(9, true);
						this._rightRoleRideImage = value;
					}
				}
				public bool HasRightRoleRideImage {
					get {
						return this.has_field.has_field(9);
					}
				}
				long _rightRoleNum;
				public long rightRoleNum {
					get {
						return this._rightRoleNum;
					}
					set {
						this.has_field.set_field(10, true);
						this._rightRoleNum = value;
					}
				}
				public bool HasRightRoleNum {
					get {
						return this.has_field.has_field(10);
					}
				}
				/// <summary>
				/// String at tag 11, the right-side twin of leftRoleGuildName at tag 4.
				/// </summary>
				string _rightRoleGuildName;
				public string rightRoleGuildName {
					get {
						return this._rightRoleGuildName;
					}
					set {
						this.has_field.set_field(11, true);
						this._rightRoleGuildName = value;
					}
				}
				public bool HasRightRoleGuildName {
					get {
						return this.has_field.has_field(11);
					}
				}
				long _rightRoleRid;
				public long rightRoleRid {
					get {
						return this._rightRoleRid;
					}
					set {
						this.has_field.set_field(12, true);
						this._rightRoleRid = value;
					}
				}
				public bool HasRightRoleRid {
					get {
						return this.has_field.has_field(12);
					}
				}
				/// <summary>
				/// Tag 13, the last of the 14 counted by max_field_count. It mirrors
				/// leftRoleGuildId at tag 6.
				/// </summary>
				long _rightRoleGuildId;
				public long rightRoleGuildId {
					get {
						return this._rightRoleGuildId;
					}
					set {
						this.has_field.set_field(13, true);
						this._rightRoleGuildId = value;
					}
				}
				public bool HasRightRoleGuildId {
					get {
						return this.has_field.has_field(13);
					}
				}
			}
		}
	}
}
