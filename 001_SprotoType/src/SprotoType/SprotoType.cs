/*
 * Defines the message structures for a tagged binary protocol built on the Sproto runtime. They
 * cover recharge items, family battle display rows, friend requests and friend lists, a gate
 * message envelope, and guild applications, buildings, events and members. Each type keeps its
 * values in private fields, and every property setter also marks that field's tag as present in
 * the inherited has_field set. encode writes only the marked tags, in ascending order, through the
 * inherited serializer. The byte[] constructor hands the buffer to the base and then calls decode,
 * which reads tags until -1 and assigns each known one through its setter. Remote calls are
 * grouped as nested request and response types under a holder class that has no state of its own.
 */
namespace SprotoType
{
	// 充值物品单项结构
	public class EveryRechargeItemList : Sproto.SprotoTypeBase {
		/// <summary>
		/// Holds the last value assigned. It reads as 0 both when tag 0 was never set and when 0
		/// was actually sent, so callers must check HasItemId to tell the two apart.
		/// </summary>
		private long _itemId;
		private long _itemNum;
		private long _index;
		public long itemId {
			get {
				return this._itemId;
			}
			// Any assignment marks tag 0 as present, including 0 itself, so encode will write it.
			// No code here ever clears the mark once it is set.
			set {
				this.has_field.set_field (0, true);
				this._itemId = value;
			}
		}
		/// <summary>
		/// Reports the presence mark for tag 0, not whether the value is non-zero. After decoding,
		/// it is true only if tag 0 appeared in the buffer.
		/// </summary>
		public bool HasItemId {
			get {
				return this.has_field.has_field (0);
			}
		}
		public long itemNum {
			get {
				return this._itemNum;
			}
			set {
				this.has_field.set_field (1, true);
				this._itemNum = value;
			}
		}
		public bool HasItemNum {
			get {
				return this.has_field.has_field (1);
			}
		}
		public long index {
			get {
				return this._index;
			}
			set {
				this.has_field.set_field (2, true);
				this._index = value;
			}
		}
		public bool HasIndex {
			get {
				return this.has_field.has_field (2);
			}
		}
		/// <summary>
		/// Builds an empty outgoing message. With no marks set, encode at this point would write a
		/// structure containing no fields until properties are assigned.
		/// </summary>
		public EveryRechargeItemList () : base(max_field_count)
		{
		}
		/// <summary>
		/// The base constructor receives the buffer first so that deserialize is ready, and only
		/// then does decode walk its tags. Reversing this order would leave decode with nothing to
		/// read.
		/// </summary>
		public EveryRechargeItemList (byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		/// <summary>
		/// Reads tags until read_tag returns -1. Each known tag is assigned through its property,
		/// so its presence mark is set as well. For example, a buffer holding only tag 1 with value
		/// 5 leaves itemNum at 5 with HasItemNum true, while itemId and index stay 0 with their Has
		/// flags false.
		/// </summary>
		protected override void decode () {
			int tag;
			while ( -1 != (tag = this.deserialize.read_tag()))
				switch ( tag ) {
					// The case number, the index passed to set_field in the setter, and the tag
					// passed to write_integer in encode must all be the same number for a field to
					// round-trip.
					case 0:
						this.itemId = this.deserialize.read_integer ();
						break;
					case 1:
						this.itemNum = this.deserialize.read_integer ();
						break;
					case 2:
						this.index = this.deserialize.read_integer ();
						break;
					// Tags this type does not know are read and discarded, so a buffer carrying
					// extra fields still decodes. Those extra fields are not kept and will not be
					// re-encoded.
					default:
						this.deserialize.read_unknow_data ();
						break;
				}
		}

		/// <summary>
		/// Opens the serializer on the stream, writes each marked field with its tag in ascending
		/// order, and returns whatever close reports. Unmarked fields take no part in the output.
		/// </summary>
		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.itemId, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.itemNum, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.index, 2);
			}
			return serialize.close ();
		}
		/// <summary>
		/// Equals the number of tags this type uses, 0 through 2, and is passed to both base
		/// constructors. A new field needs a new tag and this count raised to match.
		/// </summary>
		private static int max_field_count = 3;
	}
}

namespace SprotoType
{
	// 家族战种族阵营显示结构
	public class FamilyBattleType : Sproto.SprotoTypeBase {
		private long _manorId;
		/// <summary>
		/// Stays null until tag 1 is assigned or decoded. HasFmName, not a null check, is the
		/// record of whether a name was set.
		/// </summary>
		private string _fmName;
		private long _pNum;
		private long _allNum;
		public long manorId {
			get {
				return this._manorId;
			}
			set {
				this.has_field.set_field (0, true);
				this._manorId = value;
			}
		}
		public bool HasManorId {
			get {
				return this.has_field.has_field (0);
			}
		}
		public string fmName {
			get {
				return this._fmName;
			}
			// Marks tag 1 present whatever the value, so assigning null still sets the mark and
			// encode will try to write it.
			set {
				this.has_field.set_field (1, true);
				this._fmName = value;
			}
		}
		public bool HasFmName {
			get {
				return this.has_field.has_field (1);
			}
		}
		public long pNum {
			get {
				return this._pNum;
			}
			set {
				this.has_field.set_field (2, true);
				this._pNum = value;
			}
		}
		public bool HasPNum {
			get {
				return this.has_field.has_field (2);
			}
		}
		public long allNum {
			get {
				return this._allNum;
			}
			set {
				this.has_field.set_field (3, true);
				this._allNum = value;
			}
		}
		public bool HasAllNum {
			get {
				return this.has_field.has_field (3);
			}
		}
		public FamilyBattleType () : base(max_field_count)
		{
		}
		public FamilyBattleType (byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		/// <summary>
		/// Tag 1 is read as a string and the other three tags as integers. A reader must consume
		/// each tag with the matching read call, which is why the cases are split by tag rather
		/// than handled alike.
		/// </summary>
		protected override void decode () {
			int tag;
			while ( -1 != (tag = this.deserialize.read_tag()))
				switch ( tag ) {
					case 0:
						this.manorId = this.deserialize.read_integer ();
						break;
					case 1:
						this.fmName = this.deserialize.read_string ();
						break;
					case 2:
						this.pNum = this.deserialize.read_integer ();
						break;
					case 3:
						this.allNum = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
				}
		}

		/// <summary>
		/// Uses write_string for the name and write_integer for the counts. The type chosen for
		/// each tag here must agree with the read call used for the same tag in decode.
		/// </summary>
		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.manorId, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_string (this.fmName, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.pNum, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_integer (this.allNum, 3);
			}
			return serialize.close ();
		}
		/// <summary>
		/// Four tags, 0 through 3, are used by this type, and this count is passed to both base
		/// constructors.
		/// </summary>
		private static int max_field_count = 4;
	}
}

namespace SprotoType
{
	/// <summary>
	/// Only groups the request and response types of one friend-application exchange. The outer
	/// class holds no fields, and the nested types are created directly.
	/// </summary>
	public class Friend_ApplyFriend
	{
		public Friend_ApplyFriend (){}
		// 请求
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// The only field of the request. It is sent as tag 0 and written only after applyRid
			/// has been assigned.
			/// </summary>
			private long _applyRid;
			public long applyRid {
				get {
					return this._applyRid;
				}
				set {
					this.has_field.set_field (0, true);
					this._applyRid = value;
				}
			}
			public bool HasApplyRid {
				get {
					return this.has_field.has_field (0);
				}
			}
			public request () : base(max_field_count)
			{
			}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							this.applyRid = this.deserialize.read_integer ();
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.applyRid, 0);
				}
				return serialize.close ();
			}
			/// <summary>
			/// A count of one, matching the single tag 0 the request uses.
			/// </summary>
			private static int max_field_count = 1;
		}
		// 响应
		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// The result flag is tag 0 and the id is tag 1 in the response. This differs from the
			/// request, where the id is tag 0.
			/// </summary>
			private bool _result;
			private long _applyRid;
			// 发送好友申请结果 true：成功，false: 失败
			public bool result {
				get {
					return this._result;
				}
				set {
					this.has_field.set_field (0, true);
					this._result = value;
				}
			}
			public bool HasResult {
				get {
					return this.has_field.has_field (0);
				}
			}
			// 被邀请者ID
			public long applyRid {
				get {
					return this._applyRid;
				}
				set {
					this.has_field.set_field (1, true);
					this._applyRid = value;
				}
			}
			public bool HasApplyRid {
				get {
					return this.has_field.has_field (1);
				}
			}
			public response () : base(max_field_count)
			{
			}
			public response (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			/// <summary>
			/// For example, a buffer with tag 0 set to true and tag 1 set to 42 yields result true
			/// and applyRid 42, with both Has flags true. A buffer with only tag 1 leaves result
			/// false and HasResult false.
			/// </summary>
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							this.result = this.deserialize.read_boolean ();
							break;
						case 1:
							this.applyRid = this.deserialize.read_integer ();
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			/// <summary>
			/// A result of false is still written when HasResult is true, because encode checks the
			/// presence mark and not the value.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (this.result, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.applyRid, 1);
				}
				return serialize.close ();
			}
			private static int max_field_count = 2;
		}
	}
}

namespace SprotoType
{
	/// <summary>
	/// Holder for the delete-friend exchange. Its layout mirrors Friend_ApplyFriend, with deleteRid
	/// in place of applyRid.
	/// </summary>
	public class Friend_DeleteFriend
	{
		public Friend_DeleteFriend (){}
		// 请求
		public class request : Sproto.SprotoTypeBase {
			private long _deleteRid;
			public long deleteRid {
				get {
					return this._deleteRid;
				}
				set {
					this.has_field.set_field (0, true);
					this._deleteRid = value;
				}
			}
			public bool HasDeleteRid {
				get {
					return this.has_field.has_field (0);
				}
			}
			public request () : base(max_field_count)
			{
			}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			/// <summary>
			/// Only tag 0 is recognised. Any other tag in the buffer is skipped.
			/// </summary>
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							this.deleteRid = this.deserialize.read_integer ();
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.deleteRid, 0);
				}
				return serialize.close ();
			}
			private static int max_field_count = 1;
		}
		// 响应
		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// The field order is result at tag 0 and deleteRid at tag 1, which shifts the id from
			/// the tag 0 position it has in the request.
			/// </summary>
			private bool _result;
			private long _deleteRid;
			// 删除好友结果 true：删除成功，false: 删除失败
			public bool result {
				get {
					return this._result;
				}
				set {
					this.has_field.set_field (0, true);
					this._result = value;
				}
			}
			public bool HasResult {
				get {
					return this.has_field.has_field (0);
				}
			}
			// 被删除玩家ID
			public long deleteRid {
				get {
					return this._deleteRid;
				}
				set {
					this.has_field.set_field (1, true);
					this._deleteRid = value;
				}
			}
			public bool HasDeleteRid {
				get {
					return this.has_field.has_field (1);
				}
			}
			public response () : base(max_field_count)
			{
			}
			public response (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							this.result = this.deserialize.read_boolean ();
							break;
						case 1:
							this.deleteRid = this.deserialize.read_integer ();
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			/// <summary>
			/// The boolean result is written before the id because encode emits tags in ascending
			/// order.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_boolean (this.result, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.deleteRid, 1);
				}
				return serialize.close ();
			}
			private static int max_field_count = 2;
		}
	}
}

namespace SprotoType
{
	public class Friend_FriendAddApply
	{
		public Friend_FriendAddApply (){}
		// 请求
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// A dictionary keyed by a long. On decode, each key is taken from the decoded
			/// RoleAttr's rid by the delegate in decode rather than read as a separate value.
			/// </summary>
			private System.Collections.Generic.Dictionary<long, RoleAttr> _friendApplys;
			private bool _isCleanAll;
			private bool _isDelete;
			/// <summary>
			/// The setter stores the dictionary reference it is given, so entries the caller adds
			/// or removes afterwards are seen by a later encode.
			/// </summary>
			public System.Collections.Generic.Dictionary<long, RoleAttr> friendApplys {
				get {
					return this._friendApplys;
				}
				set {
					this.has_field.set_field (0, true);
					this._friendApplys = value;
				}
			}
			public bool HasFriendApplys {
				get {
					return this.has_field.has_field (0);
				}
			}
			// 是否清理所有申请记录
			public bool isCleanAll {
				get {
					return this._isCleanAll;
				}
				// An explicit false still marks tag 1 present. Receivers can therefore tell "do
				// not clean" apart from "not specified" through HasIsCleanAll.
				set {
					this.has_field.set_field (1, true);
					this._isCleanAll = value;
				}
			}
			public bool HasIsCleanAll {
				get {
					return this.has_field.has_field (1);
				}
			}
			// 是否是急速删除好友申请
			public bool isDelete {
				get {
					return this._isDelete;
				}
				set {
					this.has_field.set_field (2, true);
					this._isDelete = value;
				}
			}
			public bool HasIsDelete {
				get {
					return this.has_field.has_field (2);
				}
			}
			public request () : base(max_field_count)
			{
			}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							// The anonymous delegate picks the map key from each RoleAttr value,
							// here its rid, so the resulting dictionary is indexed by that field.
							this.friendApplys = this.deserialize.read_map<long, RoleAttr> (delegate (RoleAttr v) {
								return v.rid;
							}
							);;
							break;
						case 1:
							this.isCleanAll = this.deserialize.read_boolean ();
							break;
						case 2:
							this.isDelete = this.deserialize.read_boolean ();
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					// The whole dictionary goes out as one tagged object field through write_obj.
					// decode reads the same tag back with read_map.
					this.serialize.write_obj (this.friendApplys, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_boolean (this.isCleanAll, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_boolean (this.isDelete, 2);
				}
				return serialize.close ();
			}
			private static int max_field_count = 3;
		}
	}
}

namespace SprotoType
{
	/// <summary>
	/// Holder for a friend-information message. Only a request type is declared under it.
	/// </summary>
	public class Friend_FriendInfo
	{
		public Friend_FriendInfo (){}
		// 请求
		public class request : Sproto.SprotoTypeBase {
			private System.Collections.Generic.Dictionary<long, RoleAttr> _friendInfos;
			public System.Collections.Generic.Dictionary<long, RoleAttr> friendInfos {
				get {
					return this._friendInfos;
				}
				set {
					this.has_field.set_field (0, true);
					this._friendInfos = value;
				}
			}
			public bool HasFriendInfos {
				get {
					return this.has_field.has_field (0);
				}
			}
			public request () : base(max_field_count)
			{
			}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							// The keys of friendInfos come from each decoded RoleAttr's rid, the
							// same keying rule used in Friend_FriendAddApply.
							this.friendInfos = this.deserialize.read_map<long, RoleAttr> (delegate (RoleAttr v) {
								return v.rid;
							}
							);;
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_obj (this.friendInfos, 0);
				}
				return serialize.close ();
			}
			private static int max_field_count = 1;
		}
	}
}

namespace SprotoType
{
	public class Friend_GetFriendList
	{
		public Friend_GetFriendList (){}
		// 请求
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Zero, because this request has no fields. Unlike the other types, this count is
			/// declared before the constructors, which makes no difference to a static field.
			/// </summary>
			private static int max_field_count = 0;
			public request () : base(max_field_count)
			{
			}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			/// <summary>
			/// The only branch is the default one, so every tag in the buffer is read and
			/// discarded. A decoded request therefore always has no fields set.
			/// </summary>
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			/// <summary>
			/// Writes an empty structure: open followed directly by close, with no fields in
			/// between.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				return serialize.close ();
			}
		}
		// 响应
		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// Each entry maps a long to the nested friendInfo type. The key on decode comes from
			/// that value's rid.
			/// </summary>
			private System.Collections.Generic.Dictionary<long, response.friendInfo> _friendInfoList;
			// 玩家好友详细信息
			public System.Collections.Generic.Dictionary<long, response.friendInfo> friendInfoList {
				get {
					return this._friendInfoList;
				}
				set {
					this.has_field.set_field (0, true);
					this._friendInfoList = value;
				}
			}
			public bool HasFriendInfoList {
				get {
					return this.has_field.has_field (0);
				}
			}
			public response () : base(max_field_count)
			{
			}
			public response (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							// If a friendInfo in the buffer lacks tag 0, its rid property returns
							// 0, so such entries would be keyed by 0.
							this.friendInfoList = this.deserialize.read_map<long, response.friendInfo> (delegate (response.friendInfo v) {
								return v.rid;
							}
							);;
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_obj (this.friendInfoList, 0);
				}
				return serialize.close ();
			}
			/// <summary>
			/// The response's count of one. The nested friendInfo declares its own max_field_count,
			/// which name lookup prefers inside that class, so this value is not used there.
			/// </summary>
			private static int max_field_count = 1;
			/// <summary>
			/// One friend entry with seven tags, 0 through 6: id, level, name, trans, online flag,
			/// okNum and headId. It is used as the map value type in friendInfoList.
			/// </summary>
			public class friendInfo : Sproto.SprotoTypeBase {
				private long _rid;
				private long _level;
				private string _name;
				private long _trans;
				private bool _isOnLine;
				private long _okNum;
				private long _headId;
				public long rid {
					get {
						return this._rid;
					}
					set {
						this.has_field.set_field (0, true);
						this._rid = value;
					}
				}
				public bool HasRid {
					get {
						return this.has_field.has_field (0);
					}
				}
				public long level {
					get {
						return this._level;
					}
					set {
						this.has_field.set_field (1, true);
						this._level = value;
					}
				}
				public bool HasLevel {
					get {
						return this.has_field.has_field (1);
					}
				}
				public string name {
					get {
						return this._name;
					}
					set {
						this.has_field.set_field (2, true);
						this._name = value;
					}
				}
				public bool HasName {
					get {
						return this.has_field.has_field (2);
					}
				}
				public long trans {
					get {
						return this._trans;
					}
					set {
						this.has_field.set_field (3, true);
						this._trans = value;
					}
				}
				public bool HasTrans {
					get {
						return this.has_field.has_field (3);
					}
				}
				public bool isOnLine {
					get {
						return this._isOnLine;
					}
					set {
						this.has_field.set_field (4, true);
						this._isOnLine = value;
					}
				}
				public bool HasIsOnLine {
					get {
						return this.has_field.has_field (4);
					}
				}
				public long okNum {
					get {
						return this._okNum;
					}
					set {
						this.has_field.set_field (5, true);
						this._okNum = value;
					}
				}
				public bool HasOkNum {
					get {
						return this.has_field.has_field (5);
					}
				}
				public long headId {
					get {
						return this._headId;
					}
					set {
						this.has_field.set_field (6, true);
						this._headId = value;
					}
				}
				public bool HasHeadId {
					get {
						return this.has_field.has_field (6);
					}
				}
				/// <summary>
				/// Here max_field_count resolves to friendInfo's own value of 7, not to the
				/// enclosing response's 1.
				/// </summary>
				public friendInfo () : base(max_field_count)
				{
				}
				public friendInfo (byte[] buffer) : base(max_field_count, buffer)
				{
					this.decode ();
				}
				/// <summary>
				/// Integers, one string at tag 2 and one boolean at tag 4 are each read with their
				/// own call. The result is the same field layout that encode writes.
				/// </summary>
				protected override void decode () {
					int tag;
					while ( -1 != (tag = this.deserialize.read_tag()))
						switch ( tag ) {
							case 0:
								this.rid = this.deserialize.read_integer ();
								break;
							case 1:
								this.level = this.deserialize.read_integer ();
								break;
							case 2:
								this.name = this.deserialize.read_string ();
								break;
							case 3:
								this.trans = this.deserialize.read_integer ();
								break;
							case 4:
								// A false online flag that was present in the buffer sets
								// HasIsOnLine true, which keeps it distinct from a flag the sender
								// never set.
								this.isOnLine = this.deserialize.read_boolean ();
								break;
							case 5:
								this.okNum = this.deserialize.read_integer ();
								break;
							case 6:
								this.headId = this.deserialize.read_integer ();
								break;
							default:
								this.deserialize.read_unknow_data ();
								break;
						}
				}

				/// <summary>
				/// Writes up to seven fields, each only when its presence mark is set, in tag order
				/// 0 to 6.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream)
				{
					this.serialize.open (stream);
					if (this.has_field.has_field (0)) {
						this.serialize.write_integer (this.rid, 0);
					}
					if (this.has_field.has_field (1)) {
						this.serialize.write_integer (this.level, 1);
					}
					if (this.has_field.has_field (2)) {
						this.serialize.write_string (this.name, 2);
					}
					if (this.has_field.has_field (3)) {
						this.serialize.write_integer (this.trans, 3);
					}
					if (this.has_field.has_field (4)) {
						this.serialize.write_boolean (this.isOnLine, 4);
					}
					if (this.has_field.has_field (5)) {
						this.serialize.write_integer (this.okNum, 5);
					}
					if (this.has_field.has_field (6)) {
						this.serialize.write_integer (this.headId, 6);
					}
					return serialize.close ();
				}
				private static int max_field_count = 7;
			}
		}
	}
}

namespace SprotoType
{
	// 消息包®
	public class GateMessage
	{
		/// <summary>
		/// Holder for the gate envelope. Its request and response declare the same two tags with
		/// the same types.
		/// </summary>
		public GateMessage (){}
		// 请求
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// The list of content items, sent as tag 0. It is decoded with read_obj_list into a
			/// new list of MessageContent.
			/// </summary>
			private System.Collections.Generic.List<MessageContent> _content;
			private Header _head;
			// 包内容®
			public System.Collections.Generic.List<MessageContent> content {
				get {
					return this._content;
				}
				set {
					this.has_field.set_field (0, true);
					this._content = value;
				}
			}
			public bool HasContent {
				get {
					return this.has_field.has_field (0);
				}
			}
			// 消息头®
			public Header head {
				get {
					return this._head;
				}
				set {
					this.has_field.set_field (1, true);
					this._head = value;
				}
			}
			public bool HasHead {
				get {
					return this.has_field.has_field (1);
				}
			}
			public request () : base(max_field_count)
			{
			}
			public request (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							// Decodes tag 0 as a list of MessageContent objects.
							this.content = this.deserialize.read_obj_list<MessageContent>();
							break;
						case 1:
							// Decodes tag 1 as a single nested Header object, while tag 0 is a
							// list. Swapping the two read calls would misread both fields.
							this.head = this.deserialize.read_obj<Header>();
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			/// <summary>
			/// content is written before head because of their tag numbers, 0 then 1, not because
			/// of any dependency between them.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_obj (this.content, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_obj (this.head, 1);
				}
				return serialize.close ();
			}
			private static int max_field_count = 2;
		}
		// 响应
		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// The response holds the same fields as the request: a MessageContent list at tag 0
			/// and a Header at tag 1.
			/// </summary>
			private System.Collections.Generic.List<MessageContent> _content;
			private Header _head;
			// 包内容®
			public System.Collections.Generic.List<MessageContent> content {
				get {
					return this._content;
				}
				set {
					this.has_field.set_field (0, true);
					this._content = value;
				}
			}
			public bool HasContent {
				get {
					return this.has_field.has_field (0);
				}
			}
			// 消息头®
			public Header head {
				get {
					return this._head;
				}
				set {
					this.has_field.set_field (1, true);
					this._head = value;
				}
			}
			public bool HasHead {
				get {
					return this.has_field.has_field (1);
				}
			}
			public response () : base(max_field_count)
			{
			}
			public response (byte[] buffer) : base(max_field_count, buffer)
			{
				this.decode ();
			}
			/// <summary>
			/// Identical to the request's decode. Each type still needs its own copy, because
			/// decode is overridden per class.
			/// </summary>
			protected override void decode () {
				int tag;
				while ( -1 != (tag = this.deserialize.read_tag()))
					switch ( tag ) {
						case 0:
							this.content = this.deserialize.read_obj_list<MessageContent>();
							break;
						case 1:
							this.head = this.deserialize.read_obj<Header>();
							break;
						default:
							this.deserialize.read_unknow_data ();
							break;
					}
			}

			public override int encode (Sproto.SprotoStream stream)
			{
				this.serialize.open (stream);
				if (this.has_field.has_field (0)) {
					this.serialize.write_obj (this.content, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_obj (this.head, 1);
				}
				return serialize.close ();
			}
			private static int max_field_count = 2;
		}
	}
}

namespace SprotoType
{
	/// <summary>
	/// Pairs an applicant id, at tag 0, with that applicant's full RoleAttr, at tag 1.
	/// </summary>
	public class GuildApplyInfo : Sproto.SprotoTypeBase {
		private long _applyRid;
		private RoleAttr _applyAttr;
		public long applyRid {
			get {
				return this._applyRid;
			}
			set {
				this.has_field.set_field (0, true);
				this._applyRid = value;
			}
		}
		public bool HasApplyRid {
			get {
				return this.has_field.has_field (0);
			}
		}
		public RoleAttr applyAttr {
			get {
				return this._applyAttr;
			}
			set {
				this.has_field.set_field (1, true);
				this._applyAttr = value;
			}
		}
		public bool HasApplyAttr {
			get {
				return this.has_field.has_field (1);
			}
		}
		public GuildApplyInfo () : base(max_field_count)
		{
		}
		public GuildApplyInfo (byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		protected override void decode () {
			int tag;
			while ( -1 != (tag = this.deserialize.read_tag()))
				switch ( tag ) {
					case 0:
						this.applyRid = this.deserialize.read_integer ();
						break;
					case 1:
						// The RoleAttr value is decoded as a nested object from tag 1.
						this.applyAttr = this.deserialize.read_obj<RoleAttr>();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
				}
		}

		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.applyRid, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_obj (this.applyAttr, 1);
			}
			return serialize.close ();
		}
		private static int max_field_count = 2;
	}
}

namespace SprotoType
{
	/// <summary>
	/// Six integer tags, 0 through 5, describe one guild building: level, x, y, buildType, npcIndex
	/// and levelUpPoint.
	/// </summary>
	public class GuildBuildInfo : Sproto.SprotoTypeBase {
		private long _level;
		private long _x;
		private long _y;
		private long _buildType;
		private long _npcIndex;
		private long _levelUpPoint;
		public long level {
			get {
				return this._level;
			}
			set {
				this.has_field.set_field (0, true);
				this._level = value;
			}
		}
		public bool HasLevel {
			get {
				return this.has_field.has_field (0);
			}
		}
		public long x {
			get {
				return this._x;
			}
			set {
				this.has_field.set_field (1, true);
				this._x = value;
			}
		}
		public bool HasX {
			get {
				return this.has_field.has_field (1);
			}
		}
		public long y {
			get {
				return this._y;
			}
			set {
				this.has_field.set_field (2, true);
				this._y = value;
			}
		}
		public bool HasY {
			get {
				return this.has_field.has_field (2);
			}
		}
		public long buildType {
			get {
				return this._buildType;
			}
			set {
				this.has_field.set_field (3, true);
				this._buildType = value;
			}
		}
		public bool HasBuildType {
			get {
				return this.has_field.has_field (3);
			}
		}
		// npc的位置
		public long npcIndex {
			get {
				return this._npcIndex;
			}
			set {
				this.has_field.set_field (4, true);
				this._npcIndex = value;
			}
		}
		public bool HasNpcIndex {
			get {
				return this.has_field.has_field (4);
			}
		}
		public long levelUpPoint {
			get {
				return this._levelUpPoint;
			}
			set {
				this.has_field.set_field (5, true);
				this._levelUpPoint = value;
			}
		}
		public bool HasLevelUpPoint {
			get {
				return this.has_field.has_field (5);
			}
		}
		public GuildBuildInfo () : base(max_field_count)
		{
		}
		public GuildBuildInfo (byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		/// <summary>
		/// Every case uses read_integer, so this decode differs from the one in
		/// EveryRechargeItemList only in the number of tags and where they are stored.
		/// </summary>
		protected override void decode () {
			int tag;
			while ( -1 != (tag = this.deserialize.read_tag()))
				switch ( tag ) {
					case 0:
						this.level = this.deserialize.read_integer ();
						break;
					case 1:
						this.x = this.deserialize.read_integer ();
						break;
					case 2:
						this.y = this.deserialize.read_integer ();
						break;
					case 3:
						this.buildType = this.deserialize.read_integer ();
						break;
					case 4:
						this.npcIndex = this.deserialize.read_integer ();
						break;
					case 5:
						this.levelUpPoint = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
				}
		}

		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.level, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.x, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.y, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_integer (this.buildType, 3);
			}
			if (this.has_field.has_field (4)) {
				this.serialize.write_integer (this.npcIndex, 4);
			}
			if (this.has_field.has_field (5)) {
				this.serialize.write_integer (this.levelUpPoint, 5);
			}
			return serialize.close ();
		}
		/// <summary>
		/// Six tags are in use, 0 through 5.
		/// </summary>
		private static int max_field_count = 6;
	}
}

namespace SprotoType
{
	public class GuildEventInfo : Sproto.SprotoTypeBase {
		private long _guildEvent;
		/// <summary>
		/// Holds the string arguments that go with guildEvent. It is read with read_string_list and
		/// written with the write_string overload that takes this list.
		/// </summary>
		private System.Collections.Generic.List<string> _guildEventArgs;
		private long _guildEventTimeStamp;
		public long guildEvent {
			get {
				return this._guildEvent;
			}
			set {
				this.has_field.set_field (0, true);
				this._guildEvent = value;
			}
		}
		public bool HasGuildEvent {
			get {
				return this.has_field.has_field (0);
			}
		}
		public System.Collections.Generic.List<string> guildEventArgs {
			get {
				return this._guildEventArgs;
			}
			set {
				this.has_field.set_field (1, true);
				this._guildEventArgs = value;
			}
		}
		public bool HasGuildEventArgs {
			get {
				return this.has_field.has_field (1);
			}
		}
		public long guildEventTimeStamp {
			get {
				return this._guildEventTimeStamp;
			}
			set {
				this.has_field.set_field (2, true);
				this._guildEventTimeStamp = value;
			}
		}
		public bool HasGuildEventTimeStamp {
			get {
				return this.has_field.has_field (2);
			}
		}
		public GuildEventInfo () : base(max_field_count)
		{
		}
		public GuildEventInfo (byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		protected override void decode () {
			int tag;
			while ( -1 != (tag = this.deserialize.read_tag()))
				switch ( tag ) {
					case 0:
						this.guildEvent = this.deserialize.read_integer ();
						break;
					case 1:
						// Tag 1 is decoded as a list of strings rather than a single string.
						this.guildEventArgs = this.deserialize.read_string_list();
						break;
					case 2:
						this.guildEventTimeStamp = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
				}
		}

		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.guildEvent, 0);
			}
			if (this.has_field.has_field (1)) {
				// write_string is called with the list here, so the list-typed value is sent under
				// tag 1, matching read_string_list in decode.
				this.serialize.write_string (this.guildEventArgs, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.guildEventTimeStamp, 2);
			}
			return serialize.close ();
		}
		private static int max_field_count = 3;
	}
}

namespace SprotoType
{
	/// <summary>
	/// A guild member record with seven tags: rid, job, online flag, RoleAttr, logout, join time
	/// and dedication points.
	/// </summary>
	public class GuildMemberInfo : Sproto.SprotoTypeBase {
		private long _memberRid;
		private long _memberGuildJob;
		private bool _memberOnline;
		/// <summary>
		/// The nested RoleAttr is tag 3. It is decoded with read_obj and written with write_obj.
		/// </summary>
		private RoleAttr _memberAttr;
		private long _memberLogout;
		private long _memberJoinTime;
		private long _memberDedicationPoint;
		public long memberRid {
			get {
				return this._memberRid;
			}
			set {
				this.has_field.set_field (0, true);
				this._memberRid = value;
			}
		}
		public bool HasMemberRid {
			get {
				return this.has_field.has_field (0);
			}
		}
		public long memberGuildJob {
			get {
				return this._memberGuildJob;
			}
			set {
				this.has_field.set_field (1, true);
				this._memberGuildJob = value;
			}
		}
		public bool HasMemberGuildJob {
			get {
				return this.has_field.has_field (1);
			}
		}
		/// <summary>
		/// A bool whose false value is ambiguous without HasMemberOnline, because an unset field
		/// also reads as false.
		/// </summary>
		public bool memberOnline {
			get {
				return this._memberOnline;
			}
			set {
				this.has_field.set_field (2, true);
				this._memberOnline = value;
			}
		}
		public bool HasMemberOnline {
			get {
				return this.has_field.has_field (2);
			}
		}
		public RoleAttr memberAttr {
			get {
				return this._memberAttr;
			}
			set {
				this.has_field.set_field (3, true);
				this._memberAttr = value;
			}
		}
		public bool HasMemberAttr {
			get {
				return this.has_field.has_field (3);
			}
		}
		public long memberLogout {
			get {
				return this._memberLogout;
			}
			set {
				this.has_field.set_field (4, true);
				this._memberLogout = value;
			}
		}
		public bool HasMemberLogout {
			get {
				return this.has_field.has_field (4);
			}
		}
		public long memberJoinTime {
			get {
				return this._memberJoinTime;
			}
			set {
				this.has_field.set_field (5, true);
				this._memberJoinTime = value;
			}
		}
		public bool HasMemberJoinTime {
			get {
				return this.has_field.has_field (5);
			}
		}
		public long memberDedicationPoint {
			get {
				return this._memberDedicationPoint;
			}
			set {
				this.has_field.set_field (6, true);
				this._memberDedicationPoint = value;
			}
		}
		public bool HasMemberDedicationPoint {
			get {
				return this.has_field.has_field (6);
			}
		}
		public GuildMemberInfo () : base(max_field_count)
		{
		}
		public GuildMemberInfo (byte[] buffer) : base(max_field_count, buffer)
		{
			this.decode ();
		}
		/// <summary>
		/// Tag 2 is read as a boolean and tag 3 as a nested object. All other tags are read as
		/// integers.
		/// </summary>
		protected override void decode () {
			int tag;
			while ( -1 != (tag = this.deserialize.read_tag()))
				switch ( tag ) {
					case 0:
						this.memberRid = this.deserialize.read_integer ();
						break;
					case 1:
						this.memberGuildJob = this.deserialize.read_integer ();
						break;
					case 2:
						this.memberOnline = this.deserialize.read_boolean ();
						break;
					case 3:
						this.memberAttr = this.deserialize.read_obj<RoleAttr>();
						break;
					case 4:
						this.memberLogout = this.deserialize.read_integer ();
						break;
					case 5:
						this.memberJoinTime = this.deserialize.read_integer ();
						break;
					case 6:
						this.memberDedicationPoint = this.deserialize.read_integer ();
						break;
					default:
						this.deserialize.read_unknow_data ();
						break;
				}
		}

		/// <summary>
		/// Writes the marked fields in tag order 0 to 6. The nested memberAttr goes through
		/// write_obj, while the flags and numbers use their scalar writers.
		/// </summary>
		public override int encode (Sproto.SprotoStream stream)
		{
			this.serialize.open (stream);
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.memberRid, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.memberGuildJob, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_boolean (this.memberOnline, 2);
			}
			if (this.has_field.has_field (3)) {
				this.serialize.write_obj (this.memberAttr, 3);
			}
			if (this.has_field.has_field (4)) {
				this.serialize.write_integer (this.memberLogout, 4);
			}
			if (this.has_field.has_field (5)) {
				this.serialize.write_integer (this.memberJoinTime, 5);
			}
			if (this.has_field.has_field (6)) {
				this.serialize.write_integer (this.memberDedicationPoint, 6);
			}
			return serialize.close ();
		}
		/// <summary>
		/// Seven tags, 0 through 6, are used by this type.
		/// </summary>
		private static int max_field_count = 7;
	}
}
