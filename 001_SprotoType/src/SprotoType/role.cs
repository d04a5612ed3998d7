/*
 * Wire message classes built on Sproto.SprotoTypeBase. Most outer classes group a nested request
 * and response; a few hold only a request, and RoleTransDetail is a standalone record carried
 * inside another response. Every property setter marks its field index in has_field before storing
 * the value, and encode checks those same indexes, so only assigned fields are written, in
 * ascending tag order. The byte[] constructors decode at once: they read tags until read_tag
 * returns -1, send known tags through the matching setter and skip the rest with read_unknow_data.
 * For a field to round-trip, four things must agree on one index: its setter, its Has property,
 * its decode case and its encode tag.
 */
using System.Collections.Generic;


namespace SprotoType
{
    /// <summary>
    /// The outer class holds no fields; it only groups the nested request and response types.
    /// </summary>
    public class RoleTrade_TradeUploadThing
	{
		public RoleTrade_TradeUploadThing()
		{
		}

		/// <summary>
		/// Three integer fields, at tags 0, 1 and 2. A field that was never assigned is left out of
		/// the encoded output rather than being sent as zero.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// This count goes to the base constructor. The has_field indexes used in this class
			/// are 0 to 2, so each is below it. A fourth field would need this raised to 4.
			/// </summary>
			private static int max_field_count = 3;

			public request() : base(max_field_count)
			{
			}

			/// <summary>
			/// Decoding runs inside the constructor, so an instance built from a buffer already has
			/// its values and presence marks filled in when the constructor returns.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _type;
			public long type {
				get {
					return _type;
				}
				set {
					// The presence mark is set even for a value of 0. So type = 0 is written by
					// encode, while a type that was never assigned is skipped, although both read
					// back as 0.
					this.has_field.set_field(0, true);
					_type = value;
				}
			}
			/// <summary>
			/// The type getter returns 0 both when the field is absent and when it was received as
			/// 0. Only this flag tells the two apart.
			/// </summary>
			public bool HasType {
				get {
					return this.has_field.has_field(0);
				}
			}
			private long _index;
			public long index {
				get {
					return _index;
				}
				set {
					this.has_field.set_field(1, true);
					_index = value;
				}
			}
			public bool HasIndex {
				get {
					return this.has_field.has_field(1);
				}
			}
			private long _count;
			public long count {
				get {
					return _count;
				}
				set {
					this.has_field.set_field(2, true);
					_count = value;
				}
			}
			public bool HasCount {
				get {
					return this.has_field.has_field(2);
				}
			}

			protected override void	decode()
			{
				int tag;
				// Tags are handled in whatever order they arrive. If one tag appears twice, the
				// later value overwrites the earlier one through the setter, and the field stays
				// marked present.
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.type = this.deserialize.read_integer ();
						break;
					case 1:
						this.index = this.deserialize.read_integer ();
						break;
					case 2:
						this.count = this.deserialize.read_integer ();
						break;
					default:
						// Unrecognised tags are consumed so that reading moves on to the next
						// field. Their data is dropped, so it will not appear if this object is
						// encoded again.
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Writes only the marked fields, in order 0, 1, 2, then returns the result of close.
			/// Example: if only count = 5 was assigned, tags 0 and 1 are skipped and only tag 2 is
			/// written, with value 5.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.type, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer (this.index, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer (this.count, 2);
				}
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// Two dictionaries, keyed by long, whose values are RoleTradeUploadInfo records. Tag 0
		/// holds itemList and tag 1 holds petList.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Fields use indexes 0 and 1, matching this count of 2.
			/// </summary>
			private static int max_field_count = 2;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private Dictionary<long, RoleTradeUploadInfo> _itemList;
			public Dictionary<long, RoleTradeUploadInfo> itemList {
				get {
					return _itemList;
				}
				set {
					this.has_field.set_field(0, true);
					_itemList = value;
				}
			}
			public bool HasItemList {
				get {
					return this.has_field.has_field(0);
				}
			}
			private Dictionary<long, RoleTradeUploadInfo> _petList;
			public Dictionary<long, RoleTradeUploadInfo> petList {
				get {
					return _petList;
				}
				set {
					this.has_field.set_field(1, true);
					_petList = value;
				}
			}
			public bool HasPetList {
				get {
					return this.has_field.has_field(1);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						// The key selector turns each decoded RoleTradeUploadInfo's index into its
						// dictionary key. A value whose index is 7 is stored under key 7.
						this.itemList = this.deserialize.read_map<long, RoleTradeUploadInfo> ((RoleTradeUploadInfo v) => v.index );
						break;
					case 1:
						// petList is rebuilt the same way as itemList, with keys taken from each
						// value's index.
						this.petList = this.deserialize.read_map<long, RoleTradeUploadInfo> ((RoleTradeUploadInfo v) => v.index );
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					// The whole dictionary is handed to write_obj under tag 0. On decode the keys
					// come from v.index, so after a round trip each key equals its value's index,
					// whatever keys the sender used.
					this.serialize.write_obj< long, RoleTradeUploadInfo> (this.itemList, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_obj< long, RoleTradeUploadInfo> (this.petList, 1);
				}
				return this.serialize.close ();
			}
		}

	}

    /// <summary>
    /// A standalone record with five fields of mixed kinds: an integer, two keyed maps, a boolean
    /// and a string. Role_GetAllTransInfo.response carries two of these records.
    /// </summary>
    public class RoleTransDetail : Sproto.SprotoTypeBase
	{
		/// <summary>
		/// Fields use indexes 0 through 4.
		/// </summary>
		private static int max_field_count = 5;

		public RoleTransDetail() : base(max_field_count)
		{
		}

		public RoleTransDetail(byte[] buffer) : base (max_field_count, buffer)
		{
			decode();
		}
		private long _rid;
		public long rid {
			get {
				return _rid;
			}
			set {
				this.has_field.set_field(0, true);
				_rid = value;
			}
		}
		public bool HasRid {
			get {
				return this.has_field.has_field(0);
			}
		}
		private Dictionary<long, ItemInfo> _itemInfo;
		/// <summary>
		/// Decode keys this map by each ItemInfo's itemIndex, so after decoding the keys match that
		/// property.
		/// </summary>
		public Dictionary<long, ItemInfo> itemInfo {
			get {
				return _itemInfo;
			}
			set {
				this.has_field.set_field(1, true);
				_itemInfo = value;
			}
		}
		public bool HasItemInfo {
			get {
				return this.has_field.has_field(1);
			}
		}
		private Dictionary<long, PetInfo> _petInfo;
		/// <summary>
		/// Decode keys this map by each PetInfo's petIndex.
		/// </summary>
		public Dictionary<long, PetInfo> petInfo {
			get {
				return _petInfo;
			}
			set {
				this.has_field.set_field(2, true);
				_petInfo = value;
			}
		}
		public bool HasPetInfo {
			get {
				return this.has_field.has_field(2);
			}
		}
		/// <summary>
		/// A bool defaults to false. HasSure separates "received false" from "never sent".
		/// </summary>
		private bool _sure;
		public bool sure {
			get {
				return _sure;
			}
			set {
				this.has_field.set_field(3, true);
				_sure = value;
			}
		}
		public bool HasSure {
			get {
				return this.has_field.has_field(3);
			}
		}
		private string _name;
		public string name {
			get {
				return _name;
			}
			set {
				this.has_field.set_field(4, true);
				_name = value;
			}
		}
		public bool HasName {
			get {
				return this.has_field.has_field(4);
			}
		}

		protected override void decode()
		{
			// The -1 start value is never read, because the loop condition assigns tag before its
			// first use.
			int tag = -1;
			while(-1 != (tag = deserialize.read_tag())) {
				switch(tag) {
				case 0:
					this.rid = this.deserialize.read_integer ();
					break;
				case 1:
					// Each map uses its own key selector: itemIndex for items, petIndex for pets.
					// Changing one selector changes which keys callers find after decoding.
					this.itemInfo = this.deserialize.read_map<long, ItemInfo> ((ItemInfo v) => v.itemIndex );
					break;
				case 2:
					this.petInfo = this.deserialize.read_map<long, PetInfo> ((PetInfo v) => v.petIndex );
					break;
				case 3:
					// Tag 3 is read as a boolean and tag 4 as a string. These readers must match
					// the writers in encode, or the values would be misread.
					this.sure = this.deserialize.read_boolean ();
					break;
				case 4:
					this.name = this.deserialize.read_string ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		/// <summary>
		/// Writes in order rid, itemInfo, petInfo, sure, name. Example: with sure = false and name
		/// assigned, only tags 3 and 4 are written, and false is still sent because its presence
		/// mark is set.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field(0)) {
				this.serialize.write_integer (this.rid, 0);
			}
			if (this.has_field.has_field(1)) {
				this.serialize.write_obj<long, ItemInfo> (this.itemInfo, 1);
			}
			if (this.has_field.has_field(2)) {
				this.serialize.write_obj<long, PetInfo> (this.petInfo, 2);
			}
			if (this.has_field.has_field(3)) {
				this.serialize.write_boolean (this.sure, 3);
			}
			if (this.has_field.has_field(4)) {
				this.serialize.write_string (this.name, 4);
			}
			return this.serialize.close ();
		}
    }

    public class Role_Active
	{
		public Role_Active()
		{
		}

		/// <summary>
		/// Two integer fields: type at tag 0 and extra at tag 1.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 2;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _type;
			public long type {
				get {
					return _type;
				}
				set {
					this.has_field.set_field(0, true);
					_type = value;
				}
			}
			public bool HasType {
				get {
					return this.has_field.has_field(0);
				}
			}
			private long _extra;
			public long extra {
				get {
					return _extra;
				}
				set {
					this.has_field.set_field(1, true);
					_extra = value;
				}
			}
			public bool HasExtra {
				get {
					return this.has_field.has_field(1);
				}
			}

			/// <summary>
			/// Either field may be missing from the buffer. A missing field keeps its default of 0
			/// and its Has flag stays false.
			/// </summary>
			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.type = this.deserialize.read_integer ();
						break;
					case 1:
						this.extra = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.type, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer (this.extra, 1);
				}
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// With a field count of 0 and no properties, decode only discards any tags it meets, and
		/// encode writes nothing between open and close.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// An empty body: the value returned by close is the whole result.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

	}

    public class Role_BackRecord
	{
		public Role_BackRecord()
		{
		}

		/// <summary>
		/// The request carries no fields. Any tags found in a buffer are skipped.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// The response is empty too, so neither side of this exchange carries data.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

	}

    public class Role_BusAirDown
	{
		public Role_BusAirDown()
		{
		}

		/// <summary>
		/// One integer field, busNpc, at tag 0.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _busNpc;
			public long busNpc {
				get {
					return _busNpc;
				}
				set {
					this.has_field.set_field(0, true);
					_busNpc = value;
				}
			}
			public bool HasBusNpc {
				get {
					return this.has_field.has_field(0);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.busNpc = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// If busNpc was never assigned, this produces a message with no fields.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.busNpc, 0);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_BusAirGo
	{
		public Role_BusAirGo()
		{
		}

		/// <summary>
		/// Has the same field layout as Role_BusAirDown.request but is a separate type. A buffer
		/// encoded by one can be decoded by the other, since both read busNpc at tag 0.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _busNpc;
			public long busNpc {
				get {
					return _busNpc;
				}
				set {
					this.has_field.set_field(0, true);
					_busNpc = value;
				}
			}
			public bool HasBusNpc {
				get {
					return this.has_field.has_field(0);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.busNpc = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.busNpc, 0);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_CancleTrans
	{
		public Role_CancleTrans()
		{
		}

		/// <summary>
		/// A request with no fields. Encoding it writes nothing between open and close.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

	}

    public class Role_DigTreasure
	{
		public Role_DigTreasure()
		{
		}

		/// <summary>
		/// Five integer fields, at tags 0 to 4: ID, extra, map, x and y.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Indexes 0 to 4 are used, matching this count of 5.
			/// </summary>
			private static int max_field_count = 5;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _ID;
			public long ID {
				get {
					return _ID;
				}
				set {
					this.has_field.set_field(0, true);
					_ID = value;
				}
			}
			public bool HasID {
				get {
					return this.has_field.has_field(0);
				}
			}
			private long _extra;
			public long extra {
				get {
					return _extra;
				}
				set {
					this.has_field.set_field(1, true);
					_extra = value;
				}
			}
			public bool HasExtra {
				get {
					return this.has_field.has_field(1);
				}
			}
			private long _map;
			public long map {
				get {
					return _map;
				}
				set {
					this.has_field.set_field(2, true);
					_map = value;
				}
			}
			public bool HasMap {
				get {
					return this.has_field.has_field(2);
				}
			}
			private long _x;
			public long x {
				get {
					return _x;
				}
				set {
					this.has_field.set_field(3, true);
					_x = value;
				}
			}
			public bool HasX {
				get {
					return this.has_field.has_field(3);
				}
			}
			private long _y;
			public long y {
				get {
					return _y;
				}
				set {
					this.has_field.set_field(4, true);
					_y = value;
				}
			}
			public bool HasY {
				get {
					return this.has_field.has_field(4);
				}
			}

			/// <summary>
			/// A missing coordinate keeps its default of 0. Check HasX or HasY before treating 0 as
			/// a real position.
			/// </summary>
			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.ID = this.deserialize.read_integer ();
						break;
					case 1:
						this.extra = this.deserialize.read_integer ();
						break;
					case 2:
						this.map = this.deserialize.read_integer ();
						break;
					case 3:
						this.x = this.deserialize.read_integer ();
						break;
					case 4:
						this.y = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Example: with x = 10 and y = 20 assigned, only tags 3 and 4 are written. With ID = 1
			/// also assigned, tag 0 is written first.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.ID, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer (this.extra, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_integer (this.map, 2);
				}
				if (this.has_field.has_field(3)) {
					this.serialize.write_integer (this.x, 3);
				}
				if (this.has_field.has_field(4)) {
					this.serialize.write_integer (this.y, 4);
				}
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// A single boolean, isOK, at tag 0.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private bool _isOK;
			public bool isOK {
				get {
					return _isOK;
				}
				set {
					this.has_field.set_field(0, true);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return this.has_field.has_field(0);
				}
			}

			/// <summary>
			/// If tag 0 is absent, isOK reads as false and HasIsOK is false. A sent false reads as
			/// false with HasIsOK true.
			/// </summary>
			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.isOK = this.deserialize.read_boolean ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_boolean (this.isOK, 0);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_EveryDayQuestion
	{
		public Role_EveryDayQuestion()
		{
		}

		/// <summary>
		/// Two integer fields: ID at tag 0 and answer at tag 1.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 2;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _ID;
			public long ID {
				get {
					return _ID;
				}
				set {
					this.has_field.set_field(0, true);
					_ID = value;
				}
			}
			public bool HasID {
				get {
					return this.has_field.has_field(0);
				}
			}
			private long _answer;
			public long answer {
				get {
					return _answer;
				}
				set {
					this.has_field.set_field(1, true);
					_answer = value;
				}
			}
			public bool HasAnswer {
				get {
					return this.has_field.has_field(1);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.ID = this.deserialize.read_integer ();
						break;
					case 1:
						this.answer = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.ID, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer (this.answer, 1);
				}
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// Three fields: two integers, result and no, and the boolean isRight at tag 2.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 3;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _result;
			public long result {
				get {
					return _result;
				}
				set {
					this.has_field.set_field(0, true);
					_result = value;
				}
			}
			public bool HasResult {
				get {
					return this.has_field.has_field(0);
				}
			}
			private long _no;
			public long no {
				get {
					return _no;
				}
				set {
					this.has_field.set_field(1, true);
					_no = value;
				}
			}
			public bool HasNo {
				get {
					return this.has_field.has_field(1);
				}
			}
			private bool _isRight;
			public bool isRight {
				get {
					return _isRight;
				}
				set {
					this.has_field.set_field(2, true);
					_isRight = value;
				}
			}
			public bool HasIsRight {
				get {
					return this.has_field.has_field(2);
				}
			}

			/// <summary>
			/// Tag 2 is read with read_boolean while tags 0 and 1 use read_integer. Changing a
			/// field's type means changing the decode case and the encode writer together.
			/// </summary>
			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.result = this.deserialize.read_integer ();
						break;
					case 1:
						this.no = this.deserialize.read_integer ();
						break;
					case 2:
						this.isRight = this.deserialize.read_boolean ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Example: result = 3 and isRight = true give tag 0 as an integer and tag 2 as a
			/// boolean. Tag 1 is left out if no was not assigned.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.result, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer (this.no, 1);
				}
				if (this.has_field.has_field(2)) {
					this.serialize.write_boolean (this.isRight, 2);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_EveryDayReward
	{
		public Role_EveryDayReward()
		{
		}

		/// <summary>
		/// Two integer fields: day at tag 0 and extra at tag 1.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 2;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _day;
			public long day {
				get {
					return _day;
				}
				set {
					this.has_field.set_field(0, true);
					_day = value;
				}
			}
			public bool HasDay {
				get {
					return this.has_field.has_field(0);
				}
			}
			private long _extra;
			public long extra {
				get {
					return _extra;
				}
				set {
					this.has_field.set_field(1, true);
					_extra = value;
				}
			}
			public bool HasExtra {
				get {
					return this.has_field.has_field(1);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.day = this.deserialize.read_integer ();
						break;
					case 1:
						this.extra = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.day, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_integer (this.extra, 1);
				}
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// An empty response. Decode discards any tags, and encode emits an empty body.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

	}

    public class Role_Exit
	{
		public Role_Exit()
		{
		}

		/// <summary>
		/// Both request and response have no fields.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

	}

    public class Role_ForgetRoleSkill
	{
		public Role_ForgetRoleSkill()
		{
		}

		/// <summary>
		/// One integer field, skillId, at tag 0.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _skillId;
			public long skillId {
				get {
					return _skillId;
				}
				set {
					this.has_field.set_field(0, true);
					_skillId = value;
				}
			}
			public bool HasSkillId {
				get {
					return this.has_field.has_field(0);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.skillId = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// If skillId was never assigned, nothing is written and the receiver sees HasSkillId
			/// as false.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.skillId, 0);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_GetAllTransInfo
	{
		public Role_GetAllTransInfo()
		{
		}

		/// <summary>
		/// An empty request. All the data travels in the response.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// Two nested RoleTransDetail records, at tags 0 and 1, each with its own presence marks
		/// inside.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 2;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private RoleTransDetail _leftInfo;
			public RoleTransDetail leftInfo {
				get {
					return _leftInfo;
				}
				set {
					this.has_field.set_field(0, true);
					_leftInfo = value;
				}
			}
			public bool HasLeftInfo {
				get {
					return this.has_field.has_field(0);
				}
			}
			/// <summary>
			/// The field is named righInfo and is reached only through that property and
			/// HasRighInfo.
			/// </summary>
			private RoleTransDetail _righInfo;
			public RoleTransDetail righInfo {
				get {
					return _righInfo;
				}
				set {
					this.has_field.set_field(1, true);
					_righInfo = value;
				}
			}
			public bool HasRighInfo {
				get {
					return this.has_field.has_field(1);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						// read_obj<RoleTransDetail> gives back a record that is stored through the
						// setter, so tag 0 is marked present and will be written again by encode.
						this.leftInfo = this.deserialize.read_obj<RoleTransDetail> ();
						break;
					case 1:
						this.righInfo = this.deserialize.read_obj<RoleTransDetail> ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					// Uses the single-object write_obj overload. The dictionary fields elsewhere
					// use the two-type-argument form.
					this.serialize.write_obj (this.leftInfo, 0);
				}
				if (this.has_field.has_field(1)) {
					this.serialize.write_obj (this.righInfo, 1);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_GetRoleAttributePlan
	{
		public Role_GetRoleAttributePlan()
		{
		}

		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// One list of integers, statusList, at tag 0.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private List<long> _statusList;
			public List<long> statusList {
				get {
					return _statusList;
				}
				set {
					this.has_field.set_field(0, true);
					_statusList = value;
				}
			}
			public bool HasStatusList {
				get {
					return this.has_field.has_field(0);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						// read_integer_list reads tag 0 as a List<long>. It pairs with the
						// list-taking write_integer call in encode.
						this.statusList = this.deserialize.read_integer_list ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					// The write_integer name is the same as for scalars, but a List<long> is
					// passed here. Decode must read this tag with read_integer_list, not
					// read_integer.
					this.serialize.write_integer (this.statusList, 0);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_GetRoleDetail
	{
		public Role_GetRoleDetail()
		{
		}

		/// <summary>
		/// One integer field, showRid, at tag 0.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _showRid;
			public long showRid {
				get {
					return _showRid;
				}
				set {
					this.has_field.set_field(0, true);
					_showRid = value;
				}
			}
			public bool HasShowRid {
				get {
					return this.has_field.has_field(0);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.showRid = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.showRid, 0);
				}
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// One nested RoleAttr object, at tag 0.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private RoleAttr _roleAttr;
			public RoleAttr roleAttr {
				get {
					return _roleAttr;
				}
				set {
					this.has_field.set_field(0, true);
					_roleAttr = value;
				}
			}
			public bool HasRoleAttr {
				get {
					return this.has_field.has_field(0);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						// The decoded RoleAttr is stored through the setter, which marks tag 0
						// present for later encoding.
						this.roleAttr = this.deserialize.read_obj<RoleAttr> ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_obj (this.roleAttr, 0);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_GetRolePointSave
	{
		public Role_GetRolePointSave()
		{
		}

		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 0;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return this.serialize.close ();
			}
		}

		/// <summary>
		/// The same layout as Role_GetRoleAttributePlan.response: one List&lt;long&gt; at tag 0,
		/// read with read_integer_list.
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public response() : base(max_field_count)
			{
			}

			public response(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private List<long> _statusList;
			public List<long> statusList {
				get {
					return _statusList;
				}
				set {
					this.has_field.set_field(0, true);
					_statusList = value;
				}
			}
			public bool HasStatusList {
				get {
					return this.has_field.has_field(0);
				}
			}

			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.statusList = this.deserialize.read_integer_list ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					// The list is written under tag 0 only if statusList was assigned. An empty
					// list that was assigned is still marked present.
					this.serialize.write_integer (this.statusList, 0);
				}
				return this.serialize.close ();
			}
		}

	}

    public class Role_HideMode
	{
		public Role_HideMode()
		{
		}

		/// <summary>
		/// One integer field, hideMode, at tag 0.
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			private static int max_field_count = 1;

			public request() : base(max_field_count)
			{
			}

			public request(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}
			private long _hideMode;
			public long hideMode {
				get {
					return _hideMode;
				}
				set {
					this.has_field.set_field(0, true);
					_hideMode = value;
				}
			}
			public bool HasHideMode {
				get {
					return this.has_field.has_field(0);
				}
			}

			/// <summary>
			/// An absent tag leaves hideMode at 0 with HasHideMode false, so a receiver can tell
			/// "not sent" from "sent as 0".
			/// </summary>
			protected override void	decode()
			{
				int tag;
				while(-1 != (tag = deserialize.read_tag())) {
					switch(tag) {
					case 0:
						this.hideMode = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Writes hideMode under tag 0 only when its presence mark is set, then returns the
			/// result of close.
			/// </summary>
			public override int encode(Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field(0)) {
					this.serialize.write_integer (this.hideMode, 0);
				}
				return this.serialize.close ();
			}
		}

	}

}
