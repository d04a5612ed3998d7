/*
 * Defines the request and response messages for one server-list exchange in the Sproto wire
 * format, all built on SprotoTypeBase. The request carries ten flat fields. The response nests a
 * list of AreaList; each AreaList holds a list of ServerList, and each ServerList holds a list of
 * RoleListInfo, so decoding one response walks three levels of object lists. Every class follows
 * the same pattern. Property setters flag a presence slot numbered like the field's wire tag, and
 * encode writes only flagged slots between serialize.open and serialize.close. The byte[]
 * constructors decode at once, so the properties are filled when construction returns.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	/// <summary>
	/// Holds no state of its own and only groups the nested request and response classes, so
	/// callers name them System_ServerList.request and System_ServerList.response.
	/// </summary>
	public class System_ServerList {
		public System_ServerList () {}		//type class constructor
		/// <summary>
		/// Each of the ten properties owns one presence slot in has_field, indexed by the same
		/// number that decode and encode use as its tag: slot 0 is token and slot 9 is clientVer.
		/// </summary>
		public class request : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 10;
			
			//construct and init.
			public request() : base(max_field_count) {}
	
			/// <summary>
			/// The base receives the buffer together with the field count, and decode runs before
			/// the constructor returns; any exception thrown while decoding propagates out of the
			/// constructor.
			/// </summary>
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				// Reads tags until read_tag returns -1. Tags are handled in whatever order the
				// buffer holds them. Each case assigns through the property setter, so after
				// decoding, every Has flag is true exactly for the fields found in the buffer.
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.token = deserialize.read_string();
						break;
					case 1:
						this.language = deserialize.read_integer();
						break;
					case 2:
						this.pcId = deserialize.read_string();
						break;
					case 3:
						this.phone = deserialize.read_string();
						break;
					case 4:
						this.cdKey = deserialize.read_string();
						break;
					case 5:
						this.passWord = deserialize.read_string();
						break;
					case 6:
						this.tRid = deserialize.read_string();
						break;
					case 7:
						this.wx = deserialize.read_string();
						break;
					case 8:
						this.qnum = deserialize.read_integer();
						break;
					case 9:
						this.clientVer = deserialize.read_string();
						break;
					// Tags above 9 go to read_unknow_data instead of failing, so a buffer holding
					// extra tags still yields the ten known fields.
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			//fields encode
			public override int encode(SprotoStream stream) {
				// open must precede every write and close must follow the last one; whatever close
				// returns becomes the return value of encode.
				this.serialize.open (stream);
		// A field is written only when its slot is flagged, not when its value is non-default, so
		// a field assigned null or 0 is still emitted.
		if (this.has_field.has_field(0)) {
		this.serialize.write_string (this.token, 0);
				}
		if (this.has_field.has_field(1)) {
		this.serialize.write_integer (this.language, 1);
				}
		if (this.has_field.has_field(2)) {
		this.serialize.write_string (this.pcId, 2);
				}
		if (this.has_field.has_field(3)) {
		this.serialize.write_string (this.phone, 3);
				}
		if (this.has_field.has_field(4)) {
		this.serialize.write_string (this.cdKey, 4);
				}
		if (this.has_field.has_field(5)) {
		this.serialize.write_string (this.passWord, 5);
				}
		if (this.has_field.has_field(6)) {
		this.serialize.write_string (this.tRid, 6);
				}
		if (this.has_field.has_field(7)) {
		this.serialize.write_string (this.wx, 7);
				}
		// Worked case: assigning qnum = 0 flags slot 8, so tag 8 is written with 0. Never touching
		// qnum also makes the getter read 0, but HasQnum stays false and tag 8 is skipped.
		if (this.has_field.has_field(8)) {
		this.serialize.write_integer (this.qnum, 8);
				}
		if (this.has_field.has_field(9)) {
		this.serialize.write_string (this.clientVer, 9);
				}
				return this.serialize.close();
			}
			//field token
			private string _token;
			/// <summary>
			/// Any assignment, including null, flags slot 0. Nothing in this class clears a slot,
			/// so assigning a value cannot make a field absent again.
			/// </summary>
			public string token {
				get {
					return this._token;
				}
				set {
					this.has_field.set_field(0, true);
					this._token = value;
				}
			}
			/// <summary>
			/// Tells an assigned or decoded field apart from a default one: token reads null both
			/// when unset and when assigned null, but only the assigned case has HasToken true.
			/// </summary>
			public bool HasToken {
				get {
					return this.has_field.has_field(0);
				}
			}
			//field language
			private long _language;
			/// <summary>
			/// Integer fields are stored as long and travel through write_integer and read_integer;
			/// an unset language reads 0, the same as a sent 0, unless HasLanguage is checked.
			/// </summary>
			public long language {
				get {
					return this._language;
				}
				set {
					this.has_field.set_field(1, true);
					this._language = value;
				}
			}
			public bool HasLanguage {
				get {
					return this.has_field.has_field(1);
				}
			}
			//field pcId
			private string _pcId;
			public string pcId {
				get {
					return this._pcId;
				}
				set {
					this.has_field.set_field(2, true);
					this._pcId = value;
				}
			}
			public bool HasPcId {
				get {
					return this.has_field.has_field(2);
				}
			}
			//field phone
			private string _phone;
			public string phone {
				get {
					return this._phone;
				}
				set {
					this.has_field.set_field(3, true);
					this._phone = value;
				}
			}
			public bool HasPhone {
				get {
					return this.has_field.has_field(3);
				}
			}
			//field cdKey
			private string _cdKey;
			public string cdKey {
				get {
					return this._cdKey;
				}
				set {
					this.has_field.set_field(4, true);
					this._cdKey = value;
				}
			}
			public bool HasCdKey {
				get {
					return this.has_field.has_field(4);
				}
			}
			//field passWord
			private string _passWord;
			public string passWord {
				get {
					return this._passWord;
				}
				set {
					this.has_field.set_field(5, true);
					this._passWord = value;
				}
			}
			public bool HasPassWord {
				get {
					return this.has_field.has_field(5);
				}
			}
			//field tRid
			private string _tRid;
			public string tRid {
				get {
					return this._tRid;
				}
				set {
					this.has_field.set_field(6, true);
					this._tRid = value;
				}
			}
			public bool HasTRid {
				get {
					return this.has_field.has_field(6);
				}
			}
			//field wx
			private string _wx;
			public string wx {
				get {
					return this._wx;
				}
				set {
					this.has_field.set_field(7, true);
					this._wx = value;
				}
			}
			public bool HasWx {
				get {
					return this.has_field.has_field(7);
				}
			}
			//field qnum
			private long _qnum;
			public long qnum {
				get {
					return this._qnum;
				}
				set {
					this.has_field.set_field(8, true);
					this._qnum = value;
				}
			}
			public bool HasQnum {
				get {
					return this.has_field.has_field(8);
				}
			}
			//field clientVer
			private string _clientVer;
			public string clientVer {
				get {
					return this._clientVer;
				}
				set {
					this.has_field.set_field(9, true);
					this._clientVer = value;
				}
			}
			public bool HasClientVer {
				get {
					return this.has_field.has_field(9);
				}
			}
		} //end class request
		/// <summary>
		/// Carries areaList at tag 0, maxNoticeId at tag 1 and extra at tag 2; the three classes
		/// declared inside it describe the elements of the areaList tree.
		/// </summary>
		public class response : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 3;
			
			//construct and init.
			public response() : base(max_field_count) {}
	
			/// <summary>
			/// Decodes immediately like the request. Reading tag 0 builds every AreaList,
			/// ServerList and RoleListInfo below it before this constructor returns.
			/// </summary>
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			/// <summary>
			/// One element of response.areaList, with a name at tag 0 and its ServerList entries at
			/// tag 1.
			/// </summary>
			public class AreaList : SprotoTypeBase {
				
				//static type property
				private static int max_field_count = 2;
				
				//construct and init.
				public AreaList() : base(max_field_count) {}
		
				public AreaList(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}
				//fields decode
				protected override void decode() { 
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.areaName = deserialize.read_string();
							break;
						case 1:
							// read_obj_list builds a List of the sibling ServerList class declared
							// further down inside response.
							this.serverList = deserialize.read_obj_list<ServerList>();
							break;
						default:
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				//fields encode
				public override int encode(SprotoStream stream) {
					this.serialize.open (stream);
			if (this.has_field.has_field(0)) {
			this.serialize.write_string (this.areaName, 0);
					}
			if (this.has_field.has_field(1)) {
			// The whole list goes to write_obj as one field at tag 1, with ServerList named as the
			// element type. A list assigned null still flags the slot and reaches this call.
			this.serialize.write_obj<ServerList>(this.serverList, 1);
					}
					return this.serialize.close();
				}
				//field areaName
				private string _areaName;
				public string areaName {
					get {
						return this._areaName;
					}
					set {
						this.has_field.set_field(0, true);
						this._areaName = value;
					}
				}
				public bool HasAreaName {
					get {
						return this.has_field.has_field(0);
					}
				}
				//field serverList
				private List<ServerList> _serverList;
				/// <summary>
				/// The setter stores the caller's list reference as is, so later changes the caller
				/// makes to that list show up in the next encode.
				/// </summary>
				public List<ServerList> serverList {
					get {
						return this._serverList;
					}
					set {
						this.has_field.set_field(1, true);
						this._serverList = value;
					}
				}
				public bool HasServerList {
					get {
						return this.has_field.has_field(1);
					}
				}
			} //end class AreaList
			/// <summary>
			/// One role inside a ServerList entry. Tags 0 to 5 map to headId, level, trans, name,
			/// rid and lastLoginTime; only name is a string, and the rest are longs.
			/// </summary>
			public class RoleListInfo : SprotoTypeBase {
				
				//static type property
				private static int max_field_count = 6;
				
				//construct and init.
				public RoleListInfo() : base(max_field_count) {}
		
				public RoleListInfo(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}
				//fields decode
				protected override void decode() { 
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.headId = deserialize.read_integer();
							break;
						case 1:
							this.level = deserialize.read_integer();
							break;
						case 2:
							this.trans = deserialize.read_integer();
							break;
						case 3:
							this.name = deserialize.read_string();
							break;
						case 4:
							this.rid = deserialize.read_integer();
							break;
						case 5:
							this.lastLoginTime = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				//fields encode
				public override int encode(SprotoStream stream) {
					this.serialize.open (stream);
			if (this.has_field.has_field(0)) {
			this.serialize.write_integer (this.headId, 0);
					}
			if (this.has_field.has_field(1)) {
			this.serialize.write_integer (this.level, 1);
					}
			if (this.has_field.has_field(2)) {
			this.serialize.write_integer (this.trans, 2);
					}
			if (this.has_field.has_field(3)) {
			this.serialize.write_string (this.name, 3);
					}
			if (this.has_field.has_field(4)) {
			this.serialize.write_integer (this.rid, 4);
					}
			if (this.has_field.has_field(5)) {
			this.serialize.write_integer (this.lastLoginTime, 5);
					}
					return this.serialize.close();
				}
				//field headId
				private long _headId;
				public long headId {
					get {
						return this._headId;
					}
					set {
						this.has_field.set_field(0, true);
						this._headId = value;
					}
				}
				public bool HasHeadId {
					get {
						return this.has_field.has_field(0);
					}
				}
				//field level
				private long _level;
				public long level {
					get {
						return this._level;
					}
					set {
						this.has_field.set_field(1, true);
						this._level = value;
					}
				}
				public bool HasLevel {
					get {
						return this.has_field.has_field(1);
					}
				}
				//field trans
				private long _trans;
				public long trans {
					get {
						return this._trans;
					}
					set {
						this.has_field.set_field(2, true);
						this._trans = value;
					}
				}
				public bool HasTrans {
					get {
						return this.has_field.has_field(2);
					}
				}
				//field name
				private string _name;
				public string name {
					get {
						return this._name;
					}
					set {
						this.has_field.set_field(3, true);
						this._name = value;
					}
				}
				public bool HasName {
					get {
						return this.has_field.has_field(3);
					}
				}
				//field rid
				private long _rid;
				public long rid {
					get {
						return this._rid;
					}
					set {
						this.has_field.set_field(4, true);
						this._rid = value;
					}
				}
				public bool HasRid {
					get {
						return this.has_field.has_field(4);
					}
				}
				//field lastLoginTime
				private long _lastLoginTime;
				public long lastLoginTime {
					get {
						return this._lastLoginTime;
					}
					set {
						this.has_field.set_field(5, true);
						this._lastLoginTime = value;
					}
				}
				public bool HasLastLoginTime {
					get {
						return this.has_field.has_field(5);
					}
				}
			} //end class RoleListInfo
			/// <summary>
			/// One server entry within an AreaList. Its tag 0 holds the RoleListInfo list, so this
			/// class is both an element of AreaList.serverList and the owner of the innermost
			/// lists.
			/// </summary>
			public class ServerList : SprotoTypeBase {
				
				//static type property
				private static int max_field_count = 7;
				
				//construct and init.
				public ServerList() : base(max_field_count) {}
		
				public ServerList(byte[] buffer) : base(max_field_count, buffer) {
					decode ();
				}
				//fields decode
				protected override void decode() { 
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							this.roleList = deserialize.read_obj_list<RoleListInfo>();
							break;
						case 1:
							this.gameName = deserialize.read_string();
							break;
						case 2:
							this.online = deserialize.read_integer();
							break;
						case 3:
							// isMaintain is the only bool in this response tree and uses
							// read_boolean. Its getter reads false both when tag 3 was absent and
							// when false was sent, so only HasIsMaintain tells these cases apart.
							this.isMaintain = deserialize.read_boolean();
							break;
						case 4:
							this.gameNode = deserialize.read_string();
							break;
						case 5:
							this.openTime = deserialize.read_integer();
							break;
						case 6:
							this.maxRole = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				//fields encode
				public override int encode(SprotoStream stream) {
					this.serialize.open (stream);
			if (this.has_field.has_field(0)) {
			this.serialize.write_obj<RoleListInfo>(this.roleList, 0);
					}
			if (this.has_field.has_field(1)) {
			this.serialize.write_string (this.gameName, 1);
					}
			if (this.has_field.has_field(2)) {
			this.serialize.write_integer (this.online, 2);
					}
			if (this.has_field.has_field(3)) {
			this.serialize.write_boolean (this.isMaintain, 3);
					}
			if (this.has_field.has_field(4)) {
			this.serialize.write_string (this.gameNode, 4);
					}
			if (this.has_field.has_field(5)) {
			this.serialize.write_integer (this.openTime, 5);
					}
			if (this.has_field.has_field(6)) {
			this.serialize.write_integer (this.maxRole, 6);
					}
					return this.serialize.close();
				}
				//field roleList
				private List<RoleListInfo> _roleList;
				public List<RoleListInfo> roleList {
					get {
						return this._roleList;
					}
					set {
						this.has_field.set_field(0, true);
						this._roleList = value;
					}
				}
				public bool HasRoleList {
					get {
						return this.has_field.has_field(0);
					}
				}
				//field gameName
				private string _gameName;
				public string gameName {
					get {
						return this._gameName;
					}
					set {
						this.has_field.set_field(1, true);
						this._gameName = value;
					}
				}
				public bool HasGameName {
					get {
						return this.has_field.has_field(1);
					}
				}
				//field online
				private long _online;
				public long online {
					get {
						return this._online;
					}
					set {
						this.has_field.set_field(2, true);
						this._online = value;
					}
				}
				public bool HasOnline {
					get {
						return this.has_field.has_field(2);
					}
				}
				//field isMaintain
				private bool _isMaintain;
				public bool isMaintain {
					get {
						return this._isMaintain;
					}
					set {
						this.has_field.set_field(3, true);
						this._isMaintain = value;
					}
				}
				public bool HasIsMaintain {
					get {
						return this.has_field.has_field(3);
					}
				}
				//field gameNode
				private string _gameNode;
				public string gameNode {
					get {
						return this._gameNode;
					}
					set {
						this.has_field.set_field(4, true);
						this._gameNode = value;
					}
				}
				public bool HasGameNode {
					get {
						return this.has_field.has_field(4);
					}
				}
				//field openTime
				private long _openTime;
				public long openTime {
					get {
						return this._openTime;
					}
					set {
						this.has_field.set_field(5, true);
						this._openTime = value;
					}
				}
				public bool HasOpenTime {
					get {
						return this.has_field.has_field(5);
					}
				}
				//field maxRole
				private long _maxRole;
				public long maxRole {
					get {
						return this._maxRole;
					}
					set {
						this.has_field.set_field(6, true);
						this._maxRole = value;
					}
				}
				public bool HasMaxRole {
					get {
						return this.has_field.has_field(6);
					}
				}
			} //end class ServerList
			//field areaList
			private List<AreaList> _areaList;
			/// <summary>
			/// Root of the nested tree. When a decoded buffer had no tag 0, the setter never runs,
			/// so this stays null and HasAreaList stays false.
			/// </summary>
			public List<AreaList> areaList {
				get {
					return this._areaList;
				}
				set {
					this.has_field.set_field(0, true);
					this._areaList = value;
				}
			}
			public bool HasAreaList {
				get {
					return this.has_field.has_field(0);
				}
			}
			//field maxNoticeId
			private long _maxNoticeId;
			public long maxNoticeId {
				get {
					return this._maxNoticeId;
				}
				set {
					this.has_field.set_field(1, true);
					this._maxNoticeId = value;
				}
			}
			public bool HasMaxNoticeId {
				get {
					return this.has_field.has_field(1);
				}
			}
			//field extra
			private long _extra;
			public long extra {
				get {
					return this._extra;
				}
				set {
					this.has_field.set_field(2, true);
					this._extra = value;
				}
			}
			public bool HasExtra {
				get {
					return this.has_field.has_field(2);
				}
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				// Uses the same tag loop as the nested classes; reaching tag 0 triggers the full
				// recursive read that fills areaList.
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.areaList = deserialize.read_obj_list<AreaList>();
						break;
					case 1:
						this.maxNoticeId = deserialize.read_integer();
						break;
					case 2:
						this.extra = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			//fields encode
			public override int encode(SprotoStream stream) {
				this.serialize.open (stream);
		// Slots are checked in the order 0, 1, 2, the same tag numbers that decode switches on, so
		// output from this encode decodes back into the same properties.
		if (this.has_field.has_field(0)) {
		this.serialize.write_obj<AreaList>(this.areaList, 0);
				}
		if (this.has_field.has_field(1)) {
		this.serialize.write_integer (this.maxNoticeId, 1);
				}
		if (this.has_field.has_field(2)) {
		this.serialize.write_integer (this.extra, 2);
				}
				return this.serialize.close();
			}
		} //end class response
	
	} //end class System_ServerList
} //end namespace
