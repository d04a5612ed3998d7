/*
 * Defines two sproto message types where one nests the other. newWtTaskInfo has eight fields at
 * tags 0 to 7, among them needList, a list of newWtTaskInfothingInfo objects, plus booleans isDone
 * and isMarketing and several integers. Decoding tag 1 builds the inner objects through
 * read_obj_list and encoding tag 1 hands the list to write_obj, each with the element type given
 * as the generic argument. Both types share the pattern of setter-driven presence flags and an
 * encode that writes only flagged tags.
 */
using UnityEngine;
namespace SprotoType{
	public class newWtTaskInfo : Sproto.SprotoTypeBase {
		/// <summary>
		/// Eight flags, one per tag from 0 to 7.
		/// </summary>
		static int max_field_count = 8;
		private long _uniqueIndex;
		public long uniqueIndex{
			get{ return this._uniqueIndex; }
			set{ has_field.set_field(0, true);
				this._uniqueIndex = value; }
		}
		public bool HasUniqueIndex{
			get{ return has_field.has_field(0); }
		}
		/// <summary>
		/// Element type is newWtTaskInfothingInfo, defined below; its tags are numbered
		/// independently of this type's.
		/// </summary>
		private System.Collections.Generic.List<newWtTaskInfothingInfo> _needList;
		public System.Collections.Generic.List<newWtTaskInfothingInfo> needList{
			get{ return this._needList; }
			// Replacing the list flags tag 1; changing the contents of the list already stored
			// does not go through this setter.
			set{ has_field.set_field(1, true);
				this._needList = value; }
		}
		public bool HasNeedList{
			get{ return has_field.has_field(1); }
		}
		private bool _isDone;
		public bool isDone{
			get{ return this._isDone; }
			set{ has_field.set_field(2, true);
				this._isDone = value; }
		}
		public bool HasIsDone{
			get{ return has_field.has_field(2); }
		}
		private long _date;
		public long date{
			get{ return this._date; }
			set{ has_field.set_field(3, true);
				this._date = value; }
		}
		public bool HasDate{
			get{ return has_field.has_field(3); }
		}
		/// <summary>
		/// isMarketing and isDone are booleans, each with its own flag, so false is distinguishable
		/// from not sent.
		/// </summary>
		private bool _isMarketing;
		public bool isMarketing{
			get{ return this._isMarketing; }
			set{ has_field.set_field(4, true);
				this._isMarketing = value; }
		}
		public bool HasIsMarketing{
			get{ return has_field.has_field(4); }
		}
		private long _overDate;
		public long overDate{
			get{ return this._overDate; }
			set{ has_field.set_field(5, true);
				this._overDate = value; }
		}
		public bool HasOverDate{
			get{ return has_field.has_field(5); }
		}
		private long _status;
		public long status{
			get{ return this._status; }
			set{ has_field.set_field(6, true);
				this._status = value; }
		}
		public bool HasStatus{
			get{ return has_field.has_field(6); }
		}
		private long _marketOverDate;
		public long marketOverDate{
			get{ return this._marketOverDate; }
			set{ has_field.set_field(7, true);
				this._marketOverDate = value; }
		}
		public bool HasMarketOverDate{
			get{ return has_field.has_field(7); }
		}
		public newWtTaskInfo() : base(max_field_count) {
		}
		/// <summary>
		/// Runs decode after the base has taken the buffer; any needList elements are built during
		/// this call.
		/// </summary>
		public newWtTaskInfo(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.uniqueIndex = this.deserialize.read_integer ();
				break;
				case 1:
				// Tag 1 holds the whole object list; the generic argument names the type each
				// element is read as.
				this.needList = this.deserialize.read_obj_list<newWtTaskInfothingInfo>();
				break;
				case 2:
				this.isDone = this.deserialize.read_boolean ();
				break;
				case 3:
				this.date = this.deserialize.read_integer ();
				break;
				case 4:
				this.isMarketing = this.deserialize.read_boolean ();
				break;
				case 5:
				this.overDate = this.deserialize.read_integer ();
				break;
				case 6:
				this.status = this.deserialize.read_integer ();
				break;
				case 7:
				this.marketOverDate = this.deserialize.read_integer ();
				break;
				default:
				this.deserialize.read_unknow_data ();
				break;
				}
			}
		}
		/// <summary>
		/// Same open, flagged writes and close sequence as the nested type; tag 1 is the only one
		/// that writes objects.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream){
			this.serialize.open (stream);
			if(this.has_field.has_field(0)){
			this.serialize.write_integer (this.uniqueIndex, 0);
			}
			if(this.has_field.has_field(1)){
			// write_obj with the element type writes the list under tag 1, mirroring read_obj_list
			// in decode.
			this.serialize.write_obj<newWtTaskInfothingInfo>(this.needList, 1);
			}
			if(this.has_field.has_field(2)){
			this.serialize.write_boolean (this.isDone, 2);
			}
			if(this.has_field.has_field(3)){
			this.serialize.write_integer (this.date, 3);
			}
			if(this.has_field.has_field(4)){
			this.serialize.write_boolean (this.isMarketing, 4);
			}
			if(this.has_field.has_field(5)){
			this.serialize.write_integer (this.overDate, 5);
			}
			if(this.has_field.has_field(6)){
			this.serialize.write_integer (this.status, 6);
			}
			if(this.has_field.has_field(7)){
			this.serialize.write_integer (this.marketOverDate, 7);
			}
			return this.serialize.close ();
		}
	}
	/// <summary>
	/// Describes one entry of needList: five integers id, num, trans, level and type at tags 0 to
	/// 4. It also works on its own, with the same constructor, decode and encode pattern.
	/// </summary>
	public class newWtTaskInfothingInfo : Sproto.SprotoTypeBase {
		static int max_field_count = 5;
		private long _id;
		public long id{
			get{ return this._id; }
			set{ has_field.set_field(0, true);
				this._id = value; }
		}
		public bool HasId{
			get{ return has_field.has_field(0); }
		}
		private long _num;
		public long num{
			get{ return this._num; }
			set{ has_field.set_field(1, true);
				this._num = value; }
		}
		public bool HasNum{
			get{ return has_field.has_field(1); }
		}
		private long _trans;
		public long trans{
			get{ return this._trans; }
			set{ has_field.set_field(2, true);
				this._trans = value; }
		}
		public bool HasTrans{
			get{ return has_field.has_field(2); }
		}
		private long _level;
		public long level{
			get{ return this._level; }
			set{ has_field.set_field(3, true);
				this._level = value; }
		}
		public bool HasLevel{
			get{ return has_field.has_field(3); }
		}
		private long _type;
		public long type{
			get{ return this._type; }
			set{ has_field.set_field(4, true);
				this._type = value; }
		}
		public bool HasType{
			get{ return has_field.has_field(4); }
		}
		/// <summary>
		/// With no fields flagged, encoding this entry writes only what serialize.open and close
		/// produce.
		/// </summary>
		public newWtTaskInfothingInfo() : base(max_field_count) {
		}
		public newWtTaskInfothingInfo(byte[] buffer) : base(max_field_count, buffer) {
		this.decode ();
		}
		/// <summary>
		/// An entry encoded with only id and num set decodes back with HasId and HasNum true and
		/// HasTrans, HasLevel and HasType false.
		/// </summary>
		protected override void decode(){
			int tag = -1;
			while (-1 != (tag = this.deserialize.read_tag ())) {
				switch (tag) {
				case 0:
				this.id = this.deserialize.read_integer ();
				break;
				case 1:
				this.num = this.deserialize.read_integer ();
				break;
				case 2:
				this.trans = this.deserialize.read_integer ();
				break;
				case 3:
				this.level = this.deserialize.read_integer ();
				break;
				case 4:
				this.type = this.deserialize.read_integer ();
				break;
				default:
				this.deserialize.read_unknow_data ();
				break;
				}
			}
		}
		/// <summary>
		/// Fields go out in tag order 0 to 4, each behind its own presence check.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream){
			this.serialize.open (stream);
			if(this.has_field.has_field(0)){
			this.serialize.write_integer (this.id, 0);
			}
			if(this.has_field.has_field(1)){
			this.serialize.write_integer (this.num, 1);
			}
			if(this.has_field.has_field(2)){
			this.serialize.write_integer (this.trans, 2);
			}
			if(this.has_field.has_field(3)){
			this.serialize.write_integer (this.level, 3);
			}
			if(this.has_field.has_field(4)){
			this.serialize.write_integer (this.type, 4);
			}
			return this.serialize.close ();
		}
	}
}
