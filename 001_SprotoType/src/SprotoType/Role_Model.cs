/*
 * Message classes for several role switching exchanges, each outer class grouping a nested request
 * and, where one exists, a response, both deriving from SprotoTypeBase. Every field has a fixed
 * tag index. Its property setter records that tag as present in the base class's has_field set,
 * and the matching Has property reads the flag back. Building an object from a byte array runs
 * decode at once, which reads tags until read_tag returns -1 and assigns through the same setters,
 * so decoded fields are flagged as present. encode walks the tags in ascending order, writes only
 * flagged fields, and returns what serialize.close reports.
 */
using System.Collections.Generic;
using Sproto;
using System;

namespace SprotoType { 

/// <summary>
/// Holds no state of its own; it only groups the request and response that make up this exchange.
/// </summary>
public class Role_SwitchRoleGetInfo
{
    public Role_SwitchRoleGetInfo ()
    {}
    public class request : SprotoTypeBase {
		/// <summary>
		/// Equals the number of tags the request uses, 0 and 1, and is handed to the base
		/// constructor; a new field needs this count raised along with its own case in decode and
		/// encode.
		/// </summary>
		static int max_field_count = 2;

		private Int64 _getRid;
		private bool _getAll;


		public request () : base(max_field_count) {
		}
		/// <summary>
		/// Decoding runs inside the constructor, so the object is populated and its Has flags are
		/// set before the caller sees it.
		/// </summary>
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		/// <summary>
		/// Assigning flags tag 0 even for a value of 0, so an explicit zero is still sent; if never
		/// assigned, getRid reads 0 but is left out of encode.
		/// </summary>
		public Int64 getRid {
			set {
				base.has_field.set_field (0, true);
				this._getRid = value;
			}
			get {
				return this._getRid;
			}
		}
		/// <summary>
		/// Use this, not a comparison with 0, to tell a sent zero from an absent field.
		/// </summary>
		public bool HasGetRid {
			get { return base.has_field.has_field (0); }
		}
		public bool getAll {
			set {
				base.has_field.set_field (1, true);
				this._getAll = value;
			}
			get {
				return this._getAll;
			}
		}
		public bool HasGetAll {
			get { return base.has_field.has_field (1); }
		}


		protected override void decode ()
		{
			int tag = -1;
			// read_tag yields -1 once no further field remains, which ends the loop; each known
			// tag is stored through its setter so the Has flags reflect what arrived.
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.getRid = this.deserialize.read_integer ();
					break;
				case 1:
					this.getAll = this.deserialize.read_boolean ();
					break;
				// An unrecognised tag still has its data consumed by read_unknow_data, letting the
				// loop move on to the fields after it.
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			// open must come before any write and close after the last one; close's return value
			// is passed straight back to the caller.
			this.serialize.open (stream);
			// Example: with only getAll set, to false, the tag 0 block is skipped and only tag 1
			// is written, so the receiver sees HasGetRid false and getRid 0.
			if (base.has_field.has_field (0)) {
				this.serialize.write_integer (this.getRid, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_boolean (this.getAll, 1);
			}
			return this.serialize.close ();
		}
    }
    public class response : SprotoTypeBase {
		/// <summary>
		/// Tags 0 to 3 are used, so the count is 4.
		/// </summary>
		static int max_field_count = 4;

		private Dictionary<Int64, RoleSwitchInfo>_cmdInfo;
		private bool _isOK;
		private Int64 _canCreateNum;
		private Int64 _maxCreateNum;


		public response () : base(max_field_count) {
		}
		public response (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		/// <summary>
		/// Setting the property flags tag 0 whatever the value, including null or an empty
		/// dictionary.
		/// </summary>
		public Dictionary<Int64, RoleSwitchInfo> cmdInfo {
			set {
				base.has_field.set_field (0, true);
				this._cmdInfo = value;
			}
			get {
				return this._cmdInfo;
			}
		}
		public bool HasCmdInfo {
			get { return base.has_field.has_field (0); }
		}
		public bool isOK {
			set {
				base.has_field.set_field (1, true);
				this._isOK = value;
			}
			get {
				return this._isOK;
			}
		}
		public bool HasIsOK {
			get { return base.has_field.has_field (1); }
		}
		public Int64 canCreateNum {
			set {
				base.has_field.set_field (2, true);
				this._canCreateNum = value;
			}
			get {
				return this._canCreateNum;
			}
		}
		public bool HasCanCreateNum {
			get { return base.has_field.has_field (2); }
		}
		public Int64 maxCreateNum {
			set {
				base.has_field.set_field (3, true);
				this._maxCreateNum = value;
			}
			get {
				return this._maxCreateNum;
			}
		}
		public bool HasMaxCreateNum {
			get { return base.has_field.has_field (3); }
		}


		protected override void decode ()
		{
			int tag = -1;
			// Each case only assigns, so if a tag appeared twice the later value would win.
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// The delegate returns each decoded RoleSwitchInfo's rid, which read_map uses
					// as that entry's key.
					this.cmdInfo = this.deserialize.read_map<Int64, RoleSwitchInfo> (
						delegate(RoleSwitchInfo v) {
							return v.rid;
						}
				);
					break;
				case 1:
					this.isOK = this.deserialize.read_boolean ();
					break;
				case 2:
					// canCreateNum and maxCreateNum are separate tags, 2 and 3; the code keeps no
					// relation between them, such as one not exceeding the other.
					this.canCreateNum = this.deserialize.read_integer ();
					break;
				case 3:
					this.maxCreateNum = this.deserialize.read_integer ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				// Because decode takes every key from the value's rid, a dictionary whose key
				// differs from its entry's rid comes back keyed differently after a round trip.
				this.serialize.write_obj<Int64, RoleSwitchInfo> (this.cmdInfo, 0);
			}
			// Presence, not truth, decides whether isOK is written: an explicitly set false is
			// still sent as tag 1.
			if (base.has_field.has_field (1)) {
				this.serialize.write_boolean (this.isOK, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_integer (this.canCreateNum, 2);
			}
			if (base.has_field.has_field (3)) {
				this.serialize.write_integer (this.maxCreateNum, 3);
			}
			return this.serialize.close ();
		}
    }
}
/// <summary>
/// Only a request is defined for this exchange; nothing here decodes a reply.
/// </summary>
public class Role_SwitchRoleInfo
{
    public Role_SwitchRoleInfo ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 2;

		/// <summary>
		/// The entries are a plain list here, unlike the dictionary keyed by rid in the responses
		/// of the other exchanges.
		/// </summary>
		private List<RoleSwitchInfo>_cmdInfo;
		private string _extra;


		public request () : base(max_field_count) {
		}
		/// <summary>
		/// Decodes on construction, so cmdInfo is the list built by read_obj_list when tag 0 was
		/// present and null otherwise.
		/// </summary>
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public List<RoleSwitchInfo> cmdInfo {
			set {
				base.has_field.set_field (0, true);
				this._cmdInfo = value;
			}
			get {
				return this._cmdInfo;
			}
		}
		public bool HasCmdInfo {
			get { return base.has_field.has_field (0); }
		}
		public string extra {
			set {
				base.has_field.set_field (1, true);
				this._extra = value;
			}
			get {
				return this._extra;
			}
		}
		public bool HasExtra {
			get { return base.has_field.has_field (1); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// read_obj_list decodes the tag 0 field into a list of RoleSwitchInfo objects.
					this.cmdInfo = this.deserialize.read_obj_list<RoleSwitchInfo> ();
					break;
				case 1:
					this.extra = this.deserialize.read_string ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				// write_obj with the element type encodes the whole list under tag 0.
				this.serialize.write_obj<RoleSwitchInfo> (this.cmdInfo, 0);
			}
			// extra is written only when set, so an empty string that was assigned is still sent
			// while a never-assigned one is not.
			if (base.has_field.has_field (1)) {
				this.serialize.write_string (this.extra, 1);
			}
			return this.serialize.close ();
		}
    }
}
/// <summary>
/// Request and response share two field names, action and changeRid, but number them differently.
/// </summary>
public class Role_SwitchRoleMange
{
    public Role_SwitchRoleMange ()
    {}
    public class request : SprotoTypeBase {
		/// <summary>
		/// Five Int64 fields on tags 0 to 4.
		/// </summary>
		static int max_field_count = 5;

		private Int64 _changeRid;
		private Int64 _action;
		private Int64 _changeSkillId;
		private Int64 _changeSkillLevel;
		private Int64 _changeCmdType;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public Int64 changeRid {
			set {
				base.has_field.set_field (0, true);
				this._changeRid = value;
			}
			get {
				return this._changeRid;
			}
		}
		public bool HasChangeRid {
			get { return base.has_field.has_field (0); }
		}
		public Int64 action {
			set {
				base.has_field.set_field (1, true);
				this._action = value;
			}
			get {
				return this._action;
			}
		}
		public bool HasAction {
			get { return base.has_field.has_field (1); }
		}
		public Int64 changeSkillId {
			set {
				base.has_field.set_field (2, true);
				this._changeSkillId = value;
			}
			get {
				return this._changeSkillId;
			}
		}
		public bool HasChangeSkillId {
			get { return base.has_field.has_field (2); }
		}
		public Int64 changeSkillLevel {
			set {
				base.has_field.set_field (3, true);
				this._changeSkillLevel = value;
			}
			get {
				return this._changeSkillLevel;
			}
		}
		public bool HasChangeSkillLevel {
			get { return base.has_field.has_field (3); }
		}
		public Int64 changeCmdType {
			set {
				base.has_field.set_field (4, true);
				this._changeCmdType = value;
			}
			get {
				return this._changeCmdType;
			}
		}
		public bool HasChangeCmdType {
			get { return base.has_field.has_field (4); }
		}


		protected override void decode ()
		{
			int tag = -1;
			// All five fields are plain integers read with read_integer; tags beyond 4 are skipped
			// by the default case.
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.changeRid = this.deserialize.read_integer ();
					break;
				case 1:
					this.action = this.deserialize.read_integer ();
					break;
				case 2:
					this.changeSkillId = this.deserialize.read_integer ();
					break;
				case 3:
					this.changeSkillLevel = this.deserialize.read_integer ();
					break;
				case 4:
					this.changeCmdType = this.deserialize.read_integer ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				this.serialize.write_integer (this.changeRid, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_integer (this.action, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_integer (this.changeSkillId, 2);
			}
			if (base.has_field.has_field (3)) {
				this.serialize.write_integer (this.changeSkillLevel, 3);
			}
			if (base.has_field.has_field (4)) {
				this.serialize.write_integer (this.changeCmdType, 4);
			}
			return this.serialize.close ();
		}
    }
    public class response : SprotoTypeBase {
		/// <summary>
		/// action is tag 2 and changeRid tag 3 here, while the request uses 1 and 0 for them, so
		/// values must be copied by name, not by tag.
		/// </summary>
		static int max_field_count = 4;

		private Dictionary<Int64, RoleSwitchInfo>_cmdInfo;
		private bool _isOK;
		private Int64 _action;
		private Int64 _changeRid;


		public response () : base(max_field_count) {
		}
		public response (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public Dictionary<Int64, RoleSwitchInfo> cmdInfo {
			set {
				base.has_field.set_field (0, true);
				this._cmdInfo = value;
			}
			get {
				return this._cmdInfo;
			}
		}
		public bool HasCmdInfo {
			get { return base.has_field.has_field (0); }
		}
		public bool isOK {
			set {
				base.has_field.set_field (1, true);
				this._isOK = value;
			}
			get {
				return this._isOK;
			}
		}
		public bool HasIsOK {
			get { return base.has_field.has_field (1); }
		}
		public Int64 action {
			set {
				base.has_field.set_field (2, true);
				this._action = value;
			}
			get {
				return this._action;
			}
		}
		public bool HasAction {
			get { return base.has_field.has_field (2); }
		}
		public Int64 changeRid {
			set {
				base.has_field.set_field (3, true);
				this._changeRid = value;
			}
			get {
				return this._changeRid;
			}
		}
		public bool HasChangeRid {
			get { return base.has_field.has_field (3); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// Same rid-keyed map decoding as the SwitchRoleGetInfo response, so the two
					// replies carry cmdInfo in one shape.
					this.cmdInfo = this.deserialize.read_map<Int64, RoleSwitchInfo> (
						delegate(RoleSwitchInfo v) {
							return v.rid;
						}
				);
					break;
				case 1:
					this.isOK = this.deserialize.read_boolean ();
					break;
				case 2:
					this.action = this.deserialize.read_integer ();
					break;
				case 3:
					this.changeRid = this.deserialize.read_integer ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			// Writes cmdInfo, isOK, action and changeRid as tags 0 to 3, each only when flagged.
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				this.serialize.write_obj<Int64, RoleSwitchInfo> (this.cmdInfo, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_boolean (this.isOK, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_integer (this.action, 2);
			}
			if (base.has_field.has_field (3)) {
				this.serialize.write_integer (this.changeRid, 3);
			}
			return this.serialize.close ();
		}
    }
}
/// <summary>
/// The request carries three fields; the reply carries only isOK on tag 0.
/// </summary>
public class Role_SwitchSkin
{
    public Role_SwitchSkin ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 3;

		private Int64 _skinId;
		private Int64 _action;
		private string _extra;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public Int64 skinId {
			set {
				base.has_field.set_field (0, true);
				this._skinId = value;
			}
			get {
				return this._skinId;
			}
		}
		public bool HasSkinId {
			get { return base.has_field.has_field (0); }
		}
		public Int64 action {
			set {
				base.has_field.set_field (1, true);
				this._action = value;
			}
			get {
				return this._action;
			}
		}
		public bool HasAction {
			get { return base.has_field.has_field (1); }
		}
		public string extra {
			set {
				base.has_field.set_field (2, true);
				this._extra = value;
			}
			get {
				return this._extra;
			}
		}
		public bool HasExtra {
			get { return base.has_field.has_field (2); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					// skinId and action are read as plain Int64 values; no range is enforced here.
					this.skinId = this.deserialize.read_integer ();
					break;
				case 1:
					this.action = this.deserialize.read_integer ();
					break;
				case 2:
					// extra is tag 2 here, whereas in the SwitchRoleInfo request it is tag 1.
					this.extra = this.deserialize.read_string ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				this.serialize.write_integer (this.skinId, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_integer (this.action, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_string (this.extra, 2);
			}
			return this.serialize.close ();
		}
    }
    public class response : SprotoTypeBase {
		/// <summary>
		/// A single field, so tag 0 is isOK; in the SwitchRoleGetInfo response the same name sits
		/// on tag 1.
		/// </summary>
		static int max_field_count = 1;

		private bool _isOK;


		public response () : base(max_field_count) {
		}
		public response (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public bool isOK {
			set {
				base.has_field.set_field (0, true);
				this._isOK = value;
			}
			get {
				return this._isOK;
			}
		}
		public bool HasIsOK {
			get { return base.has_field.has_field (0); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.isOK = this.deserialize.read_boolean ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				this.serialize.write_boolean (this.isOK, 0);
			}
			return this.serialize.close ();
		}
    }
}
/// <summary>
/// The reply of this exchange has no fields of its own.
/// </summary>
public class Role_SwitchTile
{
    public Role_SwitchTile ()
    {}
    public class request : SprotoTypeBase {
		/// <summary>
		/// tileId, other and action take tags 0, 1 and 2, the same layout as the Role_SwitchArua
		/// request.
		/// </summary>
		static int max_field_count = 3;

		private Int64 _tileId;
		private Int64 _other;
		private Int64 _action;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public Int64 tileId {
			set {
				base.has_field.set_field (0, true);
				this._tileId = value;
			}
			get {
				return this._tileId;
			}
		}
		public bool HasTileId {
			get { return base.has_field.has_field (0); }
		}
		public Int64 other {
			set {
				base.has_field.set_field (1, true);
				this._other = value;
			}
			get {
				return this._other;
			}
		}
		public bool HasOther {
			get { return base.has_field.has_field (1); }
		}
		public Int64 action {
			set {
				base.has_field.set_field (2, true);
				this._action = value;
			}
			get {
				return this._action;
			}
		}
		public bool HasAction {
			get { return base.has_field.has_field (2); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.tileId = this.deserialize.read_integer ();
					break;
				case 1:
					this.other = this.deserialize.read_integer ();
					break;
				case 2:
					this.action = this.deserialize.read_integer ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				this.serialize.write_integer (this.tileId, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_integer (this.other, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_integer (this.action, 2);
			}
			return this.serialize.close ();
		}
    }
    public class response : SprotoTypeBase {
		/// <summary>
		/// A count of 0 means no tag is known: decode sends every incoming tag to read_unknow_data
		/// and encode writes open followed straight by close.
		/// </summary>
		static int max_field_count = 0;


		public response () : base(max_field_count) {
		}
		public response (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}



		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			return this.serialize.close ();
		}
    }
}
/// <summary>
/// Laid out like the Role_SwitchSkin request, with attrId in place of action, and paired with an
/// empty reply.
/// </summary>
public class Role_SwitchTrail
{
    public Role_SwitchTrail ()
    {}
    public class request : SprotoTypeBase {
		static int max_field_count = 3;

		private Int64 _id;
		private Int64 _attrId;
		private string _extra;


		public request () : base(max_field_count) {
		}
		public request (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}
		public Int64 id {
			set {
				base.has_field.set_field (0, true);
				this._id = value;
			}
			get {
				return this._id;
			}
		}
		public bool HasId {
			get { return base.has_field.has_field (0); }
		}
		public Int64 attrId {
			set {
				base.has_field.set_field (1, true);
				this._attrId = value;
			}
			get {
				return this._attrId;
			}
		}
		public bool HasAttrId {
			get { return base.has_field.has_field (1); }
		}
		public string extra {
			set {
				base.has_field.set_field (2, true);
				this._extra = value;
			}
			get {
				return this._extra;
			}
		}
		public bool HasExtra {
			get { return base.has_field.has_field (2); }
		}


		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.id = this.deserialize.read_integer ();
					break;
				case 1:
					this.attrId = this.deserialize.read_integer ();
					break;
				case 2:
					this.extra = this.deserialize.read_string ();
					break;
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			if (base.has_field.has_field (0)) {
				this.serialize.write_integer (this.id, 0);
			}
			if (base.has_field.has_field (1)) {
				this.serialize.write_integer (this.attrId, 1);
			}
			if (base.has_field.has_field (2)) {
				this.serialize.write_string (this.extra, 2);
			}
			return this.serialize.close ();
		}
    }
    public class response : SprotoTypeBase {
		/// <summary>
		/// As in the Role_SwitchTile response, a received field is skipped and an encoded reply
		/// holds no fields.
		/// </summary>
		static int max_field_count = 0;


		public response () : base(max_field_count) {
		}
		public response (byte[] buffer) : base(max_field_count, buffer) {
			this.decode ();
		}



		protected override void decode ()
		{
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				default:
					this.deserialize.read_unknow_data ();
					break;
				}
			}
		}

		public override int encode (SprotoStream stream)
		{
			this.serialize.open (stream);
			return this.serialize.close ();
		}
    }
}
}
