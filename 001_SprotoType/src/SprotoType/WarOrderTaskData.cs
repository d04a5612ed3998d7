/*
 * A Sproto record of three integers, taskID, taskCount and taskStatus, on tags 0 to 2. A record is
 * either built through setters, which mark presence, and then encoded, or rebuilt from bytes by
 * the buffer constructor calling decode.
 */
namespace SprotoType {
	public class WarOrderTaskData : Sproto.SprotoTypeBase {
		private static int max_field_count = 3;
		public WarOrderTaskData() : base(max_field_count) {}
		public WarOrderTaskData(byte[] buffer) : base(max_field_count, buffer) {
			decode ();
		}
		protected override void decode() {
			int tag = -1;
			// Loops until read_tag signals the end with -1. Any tag other than 0 to 2 is consumed
			// and dropped.
			while (-1 != (tag = deserialize.read_tag())) {
				switch (tag) {
				case 0 : 
					this.taskID = this.deserialize.read_integer ();
					break;
				case 1 : 
					this.taskCount = this.deserialize.read_integer ();
					break;
				case 2 : 
					this.taskStatus = this.deserialize.read_integer ();
					break;
				default:
					deserialize.read_unknow_data ();
					break;
				}
			}
		}
		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// Only fields marked by their setter or by decode are written, so an unset taskStatus
			// is left out rather than sent as 0.
			if (this.has_field.has_field (0)) {
				this.serialize.write_integer (this.taskID, 0);
			}
			if (this.has_field.has_field (1)) {
				this.serialize.write_integer (this.taskCount, 1);
			}
			if (this.has_field.has_field (2)) {
				this.serialize.write_integer (this.taskStatus, 2);
			}
			return this.serialize.close ();
		}
		private long _taskID;
		public long taskID {
			get {
				return _taskID;
			}
			set {
				this.has_field.set_field (0);
				_taskID = value;
			}
		}
		public bool HasTaskID {
			get {
				return has_field.has_field (0);
			}
		}
		private long _taskCount;
		public long taskCount {
			get {
				return _taskCount;
			}
			set {
				this.has_field.set_field (1);
				_taskCount = value;
			}
		}
		public bool HasTaskCount {
			get {
				return has_field.has_field (1);
			}
		}
		private long _taskStatus;
		public long taskStatus {
			get {
				return _taskStatus;
			}
			set {
				this.has_field.set_field (2);
				_taskStatus = value;
			}
		}
		public bool HasTaskStatus {
			get {
				return has_field.has_field (2);
			}
		}
	}
}
