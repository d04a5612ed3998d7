/*
 * A Sproto record of six fields on tags 0 to 5: three integers, a boolean, a string and a list of
 * integers. Decode routes each tag through the property setter, so every field found in the data
 * is marked present. Encode writes back only the marked fields, and unknown tags in incoming data
 * are skipped.
 */
namespace SprotoType {
	public class WarOrderData : Sproto.SprotoTypeBase {
		/// <summary>
		/// Six presence slots, matching tags 0 to 5 used by both decode and encode.
		/// </summary>
		private static int max_field_count = 6;
		public WarOrderData() : base(max_field_count) {}
		public WarOrderData(byte[] buffer) : base(max_field_count, buffer) {
			decode ();
		}
		protected override void decode() {
			int tag = -1;
			// Fields may arrive in any order. Each case assigns through the setter, which also
			// marks the field present.
			while (-1 != (tag = deserialize.read_tag())) {
				switch (tag) {
				case 0 : 
					this.level = this.deserialize.read_integer ();
					break;
				case 1 : 
					this.curExp = this.deserialize.read_integer ();
					break;
				case 2 : 
					this.dayGetExp = this.deserialize.read_integer ();
					break;
				case 3 : 
					this.isDayReceive = this.deserialize.read_boolean ();
					break;
				case 4 : 
					// Tag 4 is the record's only text field and is read with read_string.
					this.lastDayTimer = this.deserialize.read_string ();
					break;
				case 5 : 
					// Tag 5 is an integer array. The list returned by read_integer_list replaces
					// any list the property held before; it is not merged into it.
					this.levelGiftReceive = this.deserialize.read_integer_list ();
					break;
				default:
					deserialize.read_unknow_data ();
					break;
				}
			}
		}
		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// Each field is written only if its bit is set. A record built by setting just level
			// encodes tag 0 alone.
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.level, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.curExp, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.dayGetExp, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_boolean (this.isDayReceive, 3);
			}
			if (this.has_field.has_field (4)) {
				this.serialize.write_string (this.lastDayTimer, 4);
			}
			if (this.has_field.has_field (5)) {
				// The list is passed to write_integer as a whole, so all its items travel as one
				// array under tag 5.
				this.serialize.write_integer (this.levelGiftReceive, 5);
			}
			return this.serialize.close ();
		}
		private long _level;
		public long level {
			get {
				return _level;
			}
			set {
				this.has_field.set_field (0);
				_level = value;
			}
		}
		public bool HasLevel {
			get {
				return has_field.has_field (0);
			}
		}
		private long _curExp;
		public long curExp {
			get {
				return _curExp;
			}
			set {
				this.has_field.set_field (1);
				_curExp = value;
			}
		}
		public bool HasCurExp {
			get {
				return has_field.has_field (1);
			}
		}
		private long _dayGetExp;
		public long dayGetExp {
			get {
				return _dayGetExp;
			}
			set {
				this.has_field.set_field (2);
				_dayGetExp = value;
			}
		}
		public bool HasDayGetExp {
			get {
				return has_field.has_field (2);
			}
		}
		private bool _isDayReceive;
		public bool isDayReceive {
			get {
				return _isDayReceive;
			}
			set {
				this.has_field.set_field (3);
				_isDayReceive = value;
			}
		}
		public bool HasIsDayReceive {
			get {
				return has_field.has_field (3);
			}
		}
		private string _lastDayTimer;
		public string lastDayTimer {
			get {
				return _lastDayTimer;
			}
			set {
				this.has_field.set_field (4);
				_lastDayTimer = value;
			}
		}
		public bool HasLastDayTimer {
			get {
				return has_field.has_field (4);
			}
		}
		private System.Collections.Generic.List<long > _levelGiftReceive;
		public System.Collections.Generic.List<long > levelGiftReceive {
			get {
				return _levelGiftReceive;
			}
			set {
				// The reference is kept as given. Items appended to the list after assignment are
				// included on the next encode.
				this.has_field.set_field (5);
				_levelGiftReceive = value;
			}
		}
		public bool HasLevelGiftReceive {
			get {
				return has_field.has_field (5);
			}
		}
	}
}
