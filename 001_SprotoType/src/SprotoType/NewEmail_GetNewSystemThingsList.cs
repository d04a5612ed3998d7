/*
 * Defines the Sproto message pair for fetching system items one page at a time. The request
 * carries a page number. The response carries a success flag, a list of SystemThingInfo entries,
 * the page and a maxPage value. Each class keeps its values in private fields, and its setters
 * record presence in the base has_field bitmap. encode walks that bitmap and writes only the
 * marked fields. The byte-array constructor calls decode, which reads tags until -1 and routes
 * each one through the matching setter. A field's tag number must be the same in its setter, its
 * decode case and its encode call.
 */
namespace SprotoType
{
	///request 
	///response 
	public class NewEmail_GetNewSystemThingsList
	{
		/// <summary>
		/// The outer class only groups the nested request and response types and holds no data of
		/// its own.
		/// </summary>
		public NewEmail_GetNewSystemThingsList(){}
		/// <summary>
		/// request
		/// </summary>
		public class request : Sproto.SprotoTypeBase
		{
			/// <summary>
			/// Backing value for tag 0. It reads 0 until set, and only HasPage can tell an unset
			/// page from an explicit 0.
			/// </summary>
			private long _page;
			public long page {
				get { 
					return _page;
				}
				set { 
					// Setting bit 0 is what makes encode emit the page. Assigning 0 still sets the
					// bit, so a page of 0 is sent on the wire.
					base.has_field.set_field(0, true);
					_page = value;
				}
			}
			public bool HasPage {
				get {
					return base.has_field.has_field(0);
				}
			}
			/// <summary>
			/// Starts with no presence bits set, so encoding a fresh instance writes no fields.
			/// </summary>
			public request () : base(max_field_count)
			{
			}
			/// <summary>
			/// Parses the buffer at once. Fields missing from the buffer keep their defaults, and
			/// their Has flags stay false.
			/// </summary>
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode (  )
			{
				int tag = -1;
				// The loop stops only when read_tag returns -1. If a tag appears twice, the second
				// value overwrites the first through the setter.
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.page = this.deserialize.read_integer ();
						break;
					default:
						// Tags this type has no case for are read and discarded, which keeps the
						// reader aligned on the next field.
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				// open must come before any write and close after the last one. The method returns
				// whatever close returns.
				this.serialize.open (stream);
				// An unset page is left out of the output rather than written as 0.
				if (base.has_field.has_field (0)) {
					this.serialize.write_integer (this.page, 0);
				}
				return this.serialize.close();
			}
			/// <summary>
			/// Handed to the base constructor to size the presence bitmap. It must be the highest
			/// tag plus one: tag 0 gives 1.
			/// </summary>
			static int max_field_count = 1;
		}
		
		/// <summary>
		/// response
		/// </summary>
		public class response : Sproto.SprotoTypeBase
		{
			private bool _isOK;
			/// <summary>
			/// The setter stores the list reference as given. Changes made to that list after
			/// assignment therefore show up in a later encode.
			/// </summary>
			private System.Collections.Generic.List<SystemThingInfo> _msgInfoList;
			private long _page;
			private long _maxPage;
			public bool isOK {
				get { 
					return _isOK;
				}
				set { 
					base.has_field.set_field(0, true);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return base.has_field.has_field(0);
				}
			}
			public System.Collections.Generic.List<SystemThingInfo> msgInfoList {
				get { 
					return _msgInfoList;
				}
				set { 
					base.has_field.set_field(1, true);
					_msgInfoList = value;
				}
			}
			public bool HasMsgInfoList {
				get {
					return base.has_field.has_field(1);
				}
			}
			public long page {
				get { 
					return _page;
				}
				set { 
					base.has_field.set_field(2, true);
					_page = value;
				}
			}
			public bool HasPage {
				get {
					return base.has_field.has_field(2);
				}
			}
			public long maxPage {
				get { 
					return _maxPage;
				}
				set { 
					base.has_field.set_field(3, true);
					_maxPage = value;
				}
			}
			public bool HasMaxPage {
				get {
					return base.has_field.has_field(3);
				}
			}
			public response () : base(max_field_count)
			{
			}
			public response (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode (  )
			{
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.isOK = this.deserialize.read_boolean ();
						break;
					case 1:
						// Each element is decoded as a separate SystemThingInfo message, which
						// runs its own decode loop.
						this.msgInfoList = this.deserialize.read_obj_list<SystemThingInfo> ();
						break;
					case 2:
						this.page = this.deserialize.read_integer ();
						break;
					case 3:
						this.maxPage = this.deserialize.read_integer ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (base.has_field.has_field (0)) {
					this.serialize.write_boolean (this.isOK, 0);
				}
				if (base.has_field.has_field (1)) {
					// Writes the whole list under tag 1 as nested SystemThingInfo messages.
					this.serialize.write_obj <SystemThingInfo>(this.msgInfoList, 1);
				}
				if (base.has_field.has_field (2)) {
					this.serialize.write_integer (this.page, 2);
				}
				if (base.has_field.has_field (3)) {
					this.serialize.write_integer (this.maxPage, 3);
				}
				return this.serialize.close();
			}
			/// <summary>
			/// Covers tags 0 through 3. Adding a field means raising this, adding a decode case and
			/// adding an encode branch.
			/// </summary>
			static int max_field_count = 4;
			/// <summary>
			/// One list entry with fourteen optional fields on tags 0 to 13. hasThing and
			/// thingIsEmpty are independent flags, and nothing here keeps them consistent with the
			/// other thing fields. A reader should check the matching Has property before trusting
			/// any value.
			/// </summary>
			public class SystemThingInfo : Sproto.SprotoTypeBase
			{
				private string _msg;
				private long _msgUniqueIndex;
				private long _date;
				private long _lanId;
				private bool _hasThing;
				private long _thingDate;
				private bool _thingIsEmpty;
				private long _thingGetRid;
				private string _thingGetName;
				private long _thingGetHeadId;
				private long _thingId;
				private long _thingCount;
				private long _thingType;
				private System.Collections.Generic.List<SpecilPara> _lanPara;
				public string msg {
					get { 
						return _msg;
					}
					set { 
						base.has_field.set_field(0, true);
						_msg = value;
					}
				}
				public bool HasMsg {
					get {
						return base.has_field.has_field(0);
					}
				}
				public long msgUniqueIndex {
					get { 
						return _msgUniqueIndex;
					}
					set { 
						base.has_field.set_field(1, true);
						_msgUniqueIndex = value;
					}
				}
				public bool HasMsgUniqueIndex {
					get {
						return base.has_field.has_field(1);
					}
				}
				public long date {
					get { 
						return _date;
					}
					set { 
						base.has_field.set_field(2, true);
						_date = value;
					}
				}
				public bool HasDate {
					get {
						return base.has_field.has_field(2);
					}
				}
				public long lanId {
					get { 
						return _lanId;
					}
					set { 
						base.has_field.set_field(3, true);
						_lanId = value;
					}
				}
				public bool HasLanId {
					get {
						return base.has_field.has_field(3);
					}
				}
				public bool hasThing {
					get { 
						return _hasThing;
					}
					set { 
						base.has_field.set_field(4, true);
						_hasThing = value;
					}
				}
				public bool HasHasThing {
					get {
						return base.has_field.has_field(4);
					}
				}
				public long thingDate {
					get { 
						return _thingDate;
					}
					set { 
						base.has_field.set_field(5, true);
						_thingDate = value;
					}
				}
				public bool HasThingDate {
					get {
						return base.has_field.has_field(5);
					}
				}
				public bool thingIsEmpty {
					get { 
						return _thingIsEmpty;
					}
					set { 
						base.has_field.set_field(6, true);
						_thingIsEmpty = value;
					}
				}
				public bool HasThingIsEmpty {
					get {
						return base.has_field.has_field(6);
					}
				}
				public long thingGetRid {
					get { 
						return _thingGetRid;
					}
					set { 
						base.has_field.set_field(7, true);
						_thingGetRid = value;
					}
				}
				public bool HasThingGetRid {
					get {
						return base.has_field.has_field(7);
					}
				}
				public string thingGetName {
					get { 
						return _thingGetName;
					}
					set { 
						base.has_field.set_field(8, true);
						_thingGetName = value;
					}
				}
				public bool HasThingGetName {
					get {
						return base.has_field.has_field(8);
					}
				}
				public long thingGetHeadId {
					get { 
						return _thingGetHeadId;
					}
					set { 
						base.has_field.set_field(9, true);
						_thingGetHeadId = value;
					}
				}
				public bool HasThingGetHeadId {
					get {
						return base.has_field.has_field(9);
					}
				}
				public long thingId {
					get { 
						return _thingId;
					}
					set { 
						base.has_field.set_field(10, true);
						_thingId = value;
					}
				}
				public bool HasThingId {
					get {
						return base.has_field.has_field(10);
					}
				}
				public long thingCount {
					get { 
						return _thingCount;
					}
					set { 
						base.has_field.set_field(11, true);
						_thingCount = value;
					}
				}
				public bool HasThingCount {
					get {
						return base.has_field.has_field(11);
					}
				}
				public long thingType {
					get { 
						return _thingType;
					}
					set { 
						base.has_field.set_field(12, true);
						_thingType = value;
					}
				}
				public bool HasThingType {
					get {
						return base.has_field.has_field(12);
					}
				}
				public System.Collections.Generic.List<SpecilPara> lanPara {
					get { 
						return _lanPara;
					}
					set { 
						base.has_field.set_field(13, true);
						_lanPara = value;
					}
				}
				public bool HasLanPara {
					get {
						return base.has_field.has_field(13);
					}
				}
				public SystemThingInfo () : base(max_field_count)
				{
				}
				public SystemThingInfo (byte[] buffer) : base(max_field_count, buffer)
				{
					this.decode ();
				}
				/// <summary>
				/// Example: a buffer holding only tags 0 and 4 sets msg and hasThing. HasThingId
				/// stays false and thingId reads 0.
				/// </summary>
				protected override void decode (  )
				{
					int tag = -1;
					while (-1 != (tag = base.deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.msg = this.deserialize.read_string ();
							break;
						case 1:
							this.msgUniqueIndex = this.deserialize.read_integer ();
							break;
						case 2:
							this.date = this.deserialize.read_integer ();
							break;
						case 3:
							this.lanId = this.deserialize.read_integer ();
							break;
						case 4:
							this.hasThing = this.deserialize.read_boolean ();
							break;
						case 5:
							this.thingDate = this.deserialize.read_integer ();
							break;
						case 6:
							this.thingIsEmpty = this.deserialize.read_boolean ();
							break;
						case 7:
							this.thingGetRid = this.deserialize.read_integer ();
							break;
						case 8:
							this.thingGetName = this.deserialize.read_string ();
							break;
						case 9:
							this.thingGetHeadId = this.deserialize.read_integer ();
							break;
						case 10:
							this.thingId = this.deserialize.read_integer ();
							break;
						case 11:
							this.thingCount = this.deserialize.read_integer ();
							break;
						case 12:
							this.thingType = this.deserialize.read_integer ();
							break;
						case 13:
							// Each lanPara element is decoded as a separate SpecilPara message.
							this.lanPara = this.deserialize.read_obj_list<SpecilPara> ();
							break;
						default:
							base.deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream)
				{
					this.serialize.open (stream);
					// Fields are written in ascending tag order, from 0 to 13.
					if (base.has_field.has_field (0)) {
						this.serialize.write_string (this.msg, 0);
					}
					if (base.has_field.has_field (1)) {
						this.serialize.write_integer (this.msgUniqueIndex, 1);
					}
					if (base.has_field.has_field (2)) {
						this.serialize.write_integer (this.date, 2);
					}
					if (base.has_field.has_field (3)) {
						this.serialize.write_integer (this.lanId, 3);
					}
					if (base.has_field.has_field (4)) {
						this.serialize.write_boolean (this.hasThing, 4);
					}
					if (base.has_field.has_field (5)) {
						this.serialize.write_integer (this.thingDate, 5);
					}
					if (base.has_field.has_field (6)) {
						this.serialize.write_boolean (this.thingIsEmpty, 6);
					}
					if (base.has_field.has_field (7)) {
						this.serialize.write_integer (this.thingGetRid, 7);
					}
					if (base.has_field.has_field (8)) {
						// An assigned string is written even if it is empty, because presence
						// comes only from the bitmap.
						this.serialize.write_string (this.thingGetName, 8);
					}
					if (base.has_field.has_field (9)) {
						this.serialize.write_integer (this.thingGetHeadId, 9);
					}
					if (base.has_field.has_field (10)) {
						this.serialize.write_integer (this.thingId, 10);
					}
					if (base.has_field.has_field (11)) {
						this.serialize.write_integer (this.thingCount, 11);
					}
					if (base.has_field.has_field (12)) {
						this.serialize.write_integer (this.thingType, 12);
					}
					if (base.has_field.has_field (13)) {
						this.serialize.write_obj <SpecilPara>(this.lanPara, 13);
					}
					return this.serialize.close();
				}
				/// <summary>
				/// Fourteen bits cover tags 0 to 13. This value must grow together with any new
				/// tag.
				/// </summary>
				static int max_field_count = 14;
			}
		}
	}
}
