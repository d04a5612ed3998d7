/*
 * A Sproto record of fifteen fields, mostly integers, plus one boolean and a list of nested
 * newWtTaskInfothingInfo records. For most fields the presence slot equals the wire tag. The last
 * two differ: ddDate uses slot 13 but tag 18, and lastGetPrice uses slot 14 but tag 19. Decode
 * routes tags 18 and 19 through setters that mark slots 13 and 14, and encode maps those slots
 * back to tags 18 and 19. This mapping lets the record round-trip.
 */
namespace SprotoType {
	public class WtaskMarketInfo : Sproto.SprotoTypeBase {
		/// <summary>
		/// Sixteen presence slots. The fields here use slots 0 to 14, and wire tags 18 and 19 are
		/// stored in slots 13 and 14 rather than at their own numbers.
		/// </summary>
		private static int max_field_count = 16;
		public WtaskMarketInfo() : base(max_field_count) {}
		public WtaskMarketInfo(byte[] buffer) : base(max_field_count, buffer) {
			decode ();
		}
		protected override void decode() {
			int tag = -1;
			// Tags 13 to 17 and anything above 19 have no case here and are skipped by the default
			// branch.
			while (-1 != (tag = deserialize.read_tag())) {
				switch (tag) {
				case 0 : 
					this.uniqueIndex = this.deserialize.read_integer ();
					break;
				case 1 : 
					this.rid = this.deserialize.read_integer ();
					break;
				case 2 : 
					this.realPrice = this.deserialize.read_integer ();
					break;
				case 3 : 
					this.rewardCurrency = this.deserialize.read_integer ();
					break;
				case 4 : 
					this.taxReward = this.deserialize.read_integer ();
					break;
				case 5 : 
					this.finishTime = this.deserialize.read_integer ();
					break;
				case 6 : 
					// Tag 6 is a list of nested records. read_obj_list builds each element and
					// replaces any list held before.
					this.needList = this.deserialize.read_obj_list<newWtTaskInfothingInfo> ();
					break;
				case 7 : 
					this.MarginCurrecy = this.deserialize.read_integer ();
					break;
				case 8 : 
					this.MarginValue = this.deserialize.read_integer ();
					break;
				case 9 : 
					this.overDate = this.deserialize.read_integer ();
					break;
				case 10 : 
					this.status = this.deserialize.read_integer ();
					break;
				case 11 : 
					this.selfDate = this.deserialize.read_integer ();
					break;
				case 12 : 
					this.isDone = this.deserialize.read_boolean ();
					break;
				// Wire tag 18 is assigned through the ddDate setter, which marks slot 13 rather
				// than 18.
				case 18 : 
					this.ddDate = this.deserialize.read_integer ();
					break;
				case 19 : 
					this.lastGetPrice = this.deserialize.read_integer ();
					break;
				default:
					deserialize.read_unknow_data ();
					break;
				}
			}
		}
		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.uniqueIndex, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.rid, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.realPrice, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_integer (this.rewardCurrency, 3);
			}
			if (this.has_field.has_field (4)) {
				this.serialize.write_integer (this.taxReward, 4);
			}
			if (this.has_field.has_field (5)) {
				this.serialize.write_integer (this.finishTime, 5);
			}
			if (this.has_field.has_field (6)) {
				// The nested list is written as one object array under tag 6.
				this.serialize.write_obj<newWtTaskInfothingInfo> (this.needList, 6);
			}
			if (this.has_field.has_field (7)) {
				this.serialize.write_integer (this.MarginCurrecy, 7);
			}
			if (this.has_field.has_field (8)) {
				this.serialize.write_integer (this.MarginValue, 8);
			}
			if (this.has_field.has_field (9)) {
				this.serialize.write_integer (this.overDate, 9);
			}
			if (this.has_field.has_field (10)) {
				this.serialize.write_integer (this.status, 10);
			}
			if (this.has_field.has_field (11)) {
				this.serialize.write_integer (this.selfDate, 11);
			}
			if (this.has_field.has_field (12)) {
				this.serialize.write_boolean (this.isDone, 12);
			}
			// Slot 13 is written as tag 18. For example, setting ddDate to 5 marks slot 13, encode
			// emits tag 18 with 5, and the peer's decode case 18 puts 5 back into ddDate.
			if (this.has_field.has_field (13)) {
				this.serialize.write_integer (this.ddDate, 18);
			}
			// In the same way, slot 14 is written as tag 19 for lastGetPrice. Changing either
			// number on only one side breaks the round trip.
			if (this.has_field.has_field (14)) {
				this.serialize.write_integer (this.lastGetPrice, 19);
			}
			return this.serialize.close ();
		}
		private long _uniqueIndex;
		public long uniqueIndex {
			get {
				return _uniqueIndex;
			}
			set {
				this.has_field.set_field (0);
				_uniqueIndex = value;
			}
		}
		public bool HasUniqueIndex {
			get {
				return has_field.has_field (0);
			}
		}
		private long _rid;
		public long rid {
			get {
				return _rid;
			}
			set {
				this.has_field.set_field (1);
				_rid = value;
			}
		}
		public bool HasRid {
			get {
				return has_field.has_field (1);
			}
		}
		private long _realPrice;
		public long realPrice {
			get {
				return _realPrice;
			}
			set {
				this.has_field.set_field (2);
				_realPrice = value;
			}
		}
		public bool HasRealPrice {
			get {
				return has_field.has_field (2);
			}
		}
		private long _rewardCurrency;
		public long rewardCurrency {
			get {
				return _rewardCurrency;
			}
			set {
				this.has_field.set_field (3);
				_rewardCurrency = value;
			}
		}
		public bool HasRewardCurrency {
			get {
				return has_field.has_field (3);
			}
		}
		private long _taxReward;
		public long taxReward {
			get {
				return _taxReward;
			}
			set {
				this.has_field.set_field (4);
				_taxReward = value;
			}
		}
		public bool HasTaxReward {
			get {
				return has_field.has_field (4);
			}
		}
		private long _finishTime;
		public long finishTime {
			get {
				return _finishTime;
			}
			set {
				this.has_field.set_field (5);
				_finishTime = value;
			}
		}
		public bool HasFinishTime {
			get {
				return has_field.has_field (5);
			}
		}
		private System.Collections.Generic.List<newWtTaskInfothingInfo > _needList;
		public System.Collections.Generic.List<newWtTaskInfothingInfo > needList {
			get {
				return _needList;
			}
			set {
				// The list reference is stored, not copied. Elements added to it later are encoded
				// without assigning the property again.
				this.has_field.set_field (6);
				_needList = value;
			}
		}
		public bool HasNeedList {
			get {
				return has_field.has_field (6);
			}
		}
		private long _MarginCurrecy;
		public long MarginCurrecy {
			get {
				return _MarginCurrecy;
			}
			set {
				this.has_field.set_field (7);
				_MarginCurrecy = value;
			}
		}
		public bool HasMarginCurrecy {
			get {
				return has_field.has_field (7);
			}
		}
		private long _MarginValue;
		public long MarginValue {
			get {
				return _MarginValue;
			}
			set {
				this.has_field.set_field (8);
				_MarginValue = value;
			}
		}
		public bool HasMarginValue {
			get {
				return has_field.has_field (8);
			}
		}
		private long _overDate;
		public long overDate {
			get {
				return _overDate;
			}
			set {
				this.has_field.set_field (9);
				_overDate = value;
			}
		}
		public bool HasOverDate {
			get {
				return has_field.has_field (9);
			}
		}
		private long _status;
		public long status {
			get {
				return _status;
			}
			set {
				this.has_field.set_field (10);
				_status = value;
			}
		}
		public bool HasStatus {
			get {
				return has_field.has_field (10);
			}
		}
		private long _selfDate;
		public long selfDate {
			get {
				return _selfDate;
			}
			set {
				this.has_field.set_field (11);
				_selfDate = value;
			}
		}
		public bool HasSelfDate {
			get {
				return has_field.has_field (11);
			}
		}
		private bool _isDone;
		public bool isDone {
			get {
				return _isDone;
			}
			set {
				this.has_field.set_field (12);
				_isDone = value;
			}
		}
		public bool HasIsDone {
			get {
				return has_field.has_field (12);
			}
		}
		private long _ddDate;
		public long ddDate {
			get {
				return _ddDate;
			}
			set {
				// Slot 13 here must stay the slot that encode checks before writing tag 18,
				// otherwise a set ddDate would not be sent.
				this.has_field.set_field (13);
				_ddDate = value;
			}
		}
		public bool HasDdDate {
			get {
				return has_field.has_field (13);
			}
		}
		private long _lastGetPrice;
		public long lastGetPrice {
			get {
				return _lastGetPrice;
			}
			set {
				// Slot 14 pairs with wire tag 19 in encode and decode, in the same way as ddDate.
				this.has_field.set_field (14);
				_lastGetPrice = value;
			}
		}
		public bool HasLastGetPrice {
			get {
				return has_field.has_field (14);
			}
		}
	}
}
