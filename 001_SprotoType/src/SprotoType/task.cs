/*
 * Declares the task-related Sproto messages: a shared TaskInfo record and request/response pairs
 * for several task operations, all on SprotoTypeBase. Setters flag the slot that matches each
 * field's tag, encode writes only flagged slots between serialize.open and serialize.close, and
 * the byte[] constructors decode at once. Task_TaskInfo.request carries a dictionary of TaskInfo
 * keyed by each entry's taskId, which is where TaskInfo is used in this file. Task_TaskInfo,
 * Task_TaskwaitThingCheck and Task_Transfer define only a request. The responses of
 * Task_NewTaskGiveUp and Task_TaskGiveUp carry no fields.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
	/// <summary>
	/// Six long fields at tags 0 to 5. When these records arrive inside Task_TaskInfo.request,
	/// taskId also serves as the dictionary key.
	/// </summary>
	public class TaskInfo : SprotoTypeBase {
		
		//static type property
		private static int max_field_count = 6;
		
		//construct and init.
		public TaskInfo() : base(max_field_count) {}

		/// <summary>
		/// decode runs before the constructor returns, so every field present in the buffer is
		/// already set and flagged.
		/// </summary>
		public TaskInfo(byte[] buffer) : base(max_field_count, buffer) {
			decode ();
		}
		//fields decode
		protected override void decode() { 
			int tag = -1;
			// Loops until read_tag returns -1. Each known tag goes through the property setter, so
			// the Has flags after decoding mirror the tags found in the buffer.
			while (-1 != (tag = deserialize.read_tag ())) {
				switch (tag) {
				case 0:
					this.taskId = deserialize.read_integer();
					break;
				case 1:
					this.taskSchedule = deserialize.read_integer();
					break;
				case 2:
					this.taskStatus = deserialize.read_integer();
					break;
				case 3:
					this.acceptTime = deserialize.read_integer();
					break;
				case 4:
					this.buildType = deserialize.read_integer();
					break;
				case 5:
					this.isMarketingIndex = deserialize.read_integer();
					break;
				// Tags beyond 5 go to read_unknow_data and are assigned to no property, so they
				// leave no trace on the object.
				default:
					deserialize.read_unknow_data ();
					break;
				}
			}
		}
		//fields encode
		public override int encode(SprotoStream stream) {
			// Writes flagged fields in ascending tag order. An object with no field set still
			// opens and closes the stream, and encode returns the result of close.
			this.serialize.open (stream);
	if (this.has_field.has_field(0)) {
	this.serialize.write_integer (this.taskId, 0);
			}
	if (this.has_field.has_field(1)) {
	this.serialize.write_integer (this.taskSchedule, 1);
			}
	if (this.has_field.has_field(2)) {
	this.serialize.write_integer (this.taskStatus, 2);
			}
	if (this.has_field.has_field(3)) {
	this.serialize.write_integer (this.acceptTime, 3);
			}
	if (this.has_field.has_field(4)) {
	this.serialize.write_integer (this.buildType, 4);
			}
	if (this.has_field.has_field(5)) {
	this.serialize.write_integer (this.isMarketingIndex, 5);
			}
			return this.serialize.close();
		}
		//field taskId
		private long _taskId;
		/// <summary>
		/// Assigning 0 still flags slot 0, so the getter alone cannot distinguish an unset id from
		/// id 0.
		/// </summary>
		public long taskId {
			get {
				return this._taskId;
			}
			set {
				this.has_field.set_field(0, true);
				this._taskId = value;
			}
		}
		public bool HasTaskId {
			get {
				return this.has_field.has_field(0);
			}
		}
		//field taskSchedule
		private long _taskSchedule;
		public long taskSchedule {
			get {
				return this._taskSchedule;
			}
			set {
				this.has_field.set_field(1, true);
				this._taskSchedule = value;
			}
		}
		public bool HasTaskSchedule {
			get {
				return this.has_field.has_field(1);
			}
		}
		//field taskStatus
		private long _taskStatus;
		public long taskStatus {
			get {
				return this._taskStatus;
			}
			set {
				this.has_field.set_field(2, true);
				this._taskStatus = value;
			}
		}
		public bool HasTaskStatus {
			get {
				return this.has_field.has_field(2);
			}
		}
		//field acceptTime
		private long _acceptTime;
		public long acceptTime {
			get {
				return this._acceptTime;
			}
			set {
				this.has_field.set_field(3, true);
				this._acceptTime = value;
			}
		}
		public bool HasAcceptTime {
			get {
				return this.has_field.has_field(3);
			}
		}
		//field buildType
		private long _buildType;
		public long buildType {
			get {
				return this._buildType;
			}
			set {
				this.has_field.set_field(4, true);
				this._buildType = value;
			}
		}
		public bool HasBuildType {
			get {
				return this.has_field.has_field(4);
			}
		}
		//field isMarketingIndex
		private long _isMarketingIndex;
		/// <summary>
		/// Declared as a long despite its name, and written with write_integer like the other
		/// fields; any long value, not only 0 or 1, passes through unchanged.
		/// </summary>
		public long isMarketingIndex {
			get {
				return this._isMarketingIndex;
			}
			set {
				this.has_field.set_field(5, true);
				this._isMarketingIndex = value;
			}
		}
		public bool HasIsMarketingIndex {
			get {
				return this.has_field.has_field(5);
			}
		}
	} //end class TaskInfo
	/// <summary>
	/// Pairs a one-field request (taskGroup at tag 0) with a response that has no fields; the outer
	/// class holds nothing itself.
	/// </summary>
	public class Task_NewTaskGiveUp {
		public Task_NewTaskGiveUp () {}		//type class constructor
		public class request : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 1;
			
			//construct and init.
			public request() : base(max_field_count) {}
	
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.taskGroup = deserialize.read_integer();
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
		this.serialize.write_integer (this.taskGroup, 0);
				}
				return this.serialize.close();
			}
			//field taskGroup
			private long _taskGroup;
			public long taskGroup {
				get {
					return this._taskGroup;
				}
				set {
					this.has_field.set_field(0, true);
					this._taskGroup = value;
				}
			}
			public bool HasTaskGroup {
				get {
					return this.has_field.has_field(0);
				}
			}
		} //end class request
		/// <summary>
		/// Declares zero fields. decode sends every tag it finds to read_unknow_data, and encode
		/// only opens and closes the stream.
		/// </summary>
		public class response : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 0;
			
			//construct and init.
			public response() : base(max_field_count) {}
	
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			//fields encode
			public override int encode(SprotoStream stream) {
				this.serialize.open (stream);
				return this.serialize.close();
			}
		} //end class response
	
	} //end class Task_NewTaskGiveUp
	/// <summary>
	/// The request carries five longs: taskId, map, x, y and extra at tags 0 to 4. The response
	/// carries one boolean, isOK.
	/// </summary>
	public class Task_RequestNavigate {
		public Task_RequestNavigate () {}		//type class constructor
		public class request : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 5;
			
			//construct and init.
			public request() : base(max_field_count) {}
	
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.taskId = deserialize.read_integer();
						break;
					case 1:
						this.map = deserialize.read_integer();
						break;
					case 2:
						this.x = deserialize.read_integer();
						break;
					case 3:
						this.y = deserialize.read_integer();
						break;
					case 4:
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
		if (this.has_field.has_field(0)) {
		this.serialize.write_integer (this.taskId, 0);
				}
		if (this.has_field.has_field(1)) {
		this.serialize.write_integer (this.map, 1);
				}
		if (this.has_field.has_field(2)) {
		this.serialize.write_integer (this.x, 2);
				}
		if (this.has_field.has_field(3)) {
		this.serialize.write_integer (this.y, 3);
				}
		if (this.has_field.has_field(4)) {
		// extra is sent only when assigned; leaving it unset omits tag 4 entirely rather than
		// sending 0.
		this.serialize.write_integer (this.extra, 4);
				}
				return this.serialize.close();
			}
			//field taskId
			private long _taskId;
			public long taskId {
				get {
					return this._taskId;
				}
				set {
					this.has_field.set_field(0, true);
					this._taskId = value;
				}
			}
			public bool HasTaskId {
				get {
					return this.has_field.has_field(0);
				}
			}
			//field map
			private long _map;
			public long map {
				get {
					return this._map;
				}
				set {
					this.has_field.set_field(1, true);
					this._map = value;
				}
			}
			public bool HasMap {
				get {
					return this.has_field.has_field(1);
				}
			}
			//field x
			private long _x;
			public long x {
				get {
					return this._x;
				}
				set {
					this.has_field.set_field(2, true);
					this._x = value;
				}
			}
			public bool HasX {
				get {
					return this.has_field.has_field(2);
				}
			}
			//field y
			private long _y;
			public long y {
				get {
					return this._y;
				}
				set {
					this.has_field.set_field(3, true);
					this._y = value;
				}
			}
			public bool HasY {
				get {
					return this.has_field.has_field(3);
				}
			}
			//field extra
			private long _extra;
			public long extra {
				get {
					return this._extra;
				}
				set {
					this.has_field.set_field(4, true);
					this._extra = value;
				}
			}
			public bool HasExtra {
				get {
					return this.has_field.has_field(4);
				}
			}
		} //end class request
		public class response : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 1;
			
			//construct and init.
			public response() : base(max_field_count) {}
	
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						// isOK reads false both when tag 0 was absent and when false was sent;
						// HasIsOK separates the two cases.
						this.isOK = deserialize.read_boolean();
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
		this.serialize.write_boolean (this.isOK, 0);
				}
				return this.serialize.close();
			}
			//field isOK
			private bool _isOK;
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
		} //end class response
	
	} //end class Task_RequestNavigate
	/// <summary>
	/// Same shape as Task_NewTaskGiveUp, except that its request field is taskId at tag 0 rather
	/// than taskGroup; the response again has no fields.
	/// </summary>
	public class Task_TaskGiveUp {
		public Task_TaskGiveUp () {}		//type class constructor
		public class request : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 1;
			
			//construct and init.
			public request() : base(max_field_count) {}
	
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.taskId = deserialize.read_integer();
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
		this.serialize.write_integer (this.taskId, 0);
				}
				return this.serialize.close();
			}
			//field taskId
			private long _taskId;
			public long taskId {
				get {
					return this._taskId;
				}
				set {
					this.has_field.set_field(0, true);
					this._taskId = value;
				}
			}
			public bool HasTaskId {
				get {
					return this.has_field.has_field(0);
				}
			}
		} //end class request
		public class response : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 0;
			
			//construct and init.
			public response() : base(max_field_count) {}
	
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			//fields encode
			public override int encode(SprotoStream stream) {
				this.serialize.open (stream);
				return this.serialize.close();
			}
		} //end class response
	
	} //end class Task_TaskGiveUp
	/// <summary>
	/// Only a request class is declared here, and its single field is a dictionary of TaskInfo
	/// records.
	/// </summary>
	public class Task_TaskInfo {
		public Task_TaskInfo () {}		//type class constructor
		public class request : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 1;
			
			//construct and init.
			public request() : base(max_field_count) {}
	
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						// read_map receives a selector that returns each decoded TaskInfo's
						// taskId, which gives the dictionary key. For an entry without tag 0, that
						// selector returns 0.
						this.taskInfo = deserialize.read_map<long, TaskInfo>((TaskInfo v)=>{ return v.taskId; });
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
		// The dictionary goes to the two-type-argument write_obj as one field at tag 0. Since
		// decode takes keys from taskId, an entry stored under a key different from its value's
		// taskId comes back under its taskId.
		this.serialize.write_obj<long, TaskInfo>(this.taskInfo, 0);
				}
				return this.serialize.close();
			}
			//field taskInfo
			private Dictionary<long, TaskInfo> _taskInfo;
			/// <summary>
			/// Holds the caller's dictionary reference; any assignment, null included, flags slot
			/// 0.
			/// </summary>
			public Dictionary<long, TaskInfo> taskInfo {
				get {
					return this._taskInfo;
				}
				set {
					this.has_field.set_field(0, true);
					this._taskInfo = value;
				}
			}
			public bool HasTaskInfo {
				get {
					return this.has_field.has_field(0);
				}
			}
		} //end class request
	} //end class Task_TaskInfo
	/// <summary>
	/// Only a request is declared, with two longs, taskwaitThing and taskwaitType, at tags 0 and 1.
	/// </summary>
	public class Task_TaskwaitThingCheck {
		public Task_TaskwaitThingCheck () {}		//type class constructor
		public class request : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 2;
			
			//construct and init.
			public request() : base(max_field_count) {}
	
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.taskwaitThing = deserialize.read_integer();
						break;
					case 1:
						this.taskwaitType = deserialize.read_integer();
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
		this.serialize.write_integer (this.taskwaitThing, 0);
				}
		if (this.has_field.has_field(1)) {
		this.serialize.write_integer (this.taskwaitType, 1);
				}
				return this.serialize.close();
			}
			//field taskwaitThing
			private long _taskwaitThing;
			public long taskwaitThing {
				get {
					return this._taskwaitThing;
				}
				set {
					this.has_field.set_field(0, true);
					this._taskwaitThing = value;
				}
			}
			public bool HasTaskwaitThing {
				get {
					return this.has_field.has_field(0);
				}
			}
			//field taskwaitType
			private long _taskwaitType;
			public long taskwaitType {
				get {
					return this._taskwaitType;
				}
				set {
					this.has_field.set_field(1, true);
					this._taskwaitType = value;
				}
			}
			public bool HasTaskwaitType {
				get {
					return this.has_field.has_field(1);
				}
			}
		} //end class request
	} //end class Task_TaskwaitThingCheck
	/// <summary>
	/// Only a request is declared, carrying a single taskId at tag 0.
	/// </summary>
	public class Task_Transfer {
		public Task_Transfer () {}		//type class constructor
		public class request : SprotoTypeBase {
			
			//static type property
			private static int max_field_count = 1;
			
			//construct and init.
			public request() : base(max_field_count) {}
	
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			//fields decode
			protected override void decode() { 
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.taskId = deserialize.read_integer();
						break;
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			//fields encode
			public override int encode(SprotoStream stream) {
				// When taskId is unset, encode writes nothing between open and close.
				this.serialize.open (stream);
		if (this.has_field.has_field(0)) {
		this.serialize.write_integer (this.taskId, 0);
				}
				return this.serialize.close();
			}
			//field taskId
			private long _taskId;
			public long taskId {
				get {
					return this._taskId;
				}
				set {
					this.has_field.set_field(0, true);
					this._taskId = value;
				}
			}
			public bool HasTaskId {
				get {
					return this.has_field.has_field(0);
				}
			}
		} //end class request
	} //end class Task_Transfer
} //end namespace
