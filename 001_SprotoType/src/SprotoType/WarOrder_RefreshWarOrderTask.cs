/*
 * Defines the request and response messages for the task-refresh call. The request carries a
 * single integer pcRid on tag 0, and the response a single boolean isOK on tag 0. Both use the
 * shared pattern: setters mark presence, encode skips unmarked fields, and the buffer constructor
 * decodes immediately.
 */
namespace SprotoType {
	/** 刷新任务 */
	public class WarOrder_RefreshWarOrderTask {
		public  WarOrder_RefreshWarOrderTask() {}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// A single slot for pcRid on tag 0.
			/// </summary>
			private static int max_field_count = 1;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0 : 
						// Unknown tags go to the default branch, so extra fields from the peer are
						// dropped.
						this.pcRid = this.deserialize.read_integer ();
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
					// An unset pcRid leaves the encoded request with no fields.
					this.serialize.write_integer (this.pcRid, 0);
				}
				return this.serialize.close ();
			}
			private long _pcRid;
			public long pcRid {
				get {
					return _pcRid;
				}
				set {
					this.has_field.set_field (0);
					_pcRid = value;
				}
			}
			public bool HasPcRid {
				get {
					return has_field.has_field (0);
				}
			}
		}
		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;
			public response() : base(max_field_count) {}
			public response(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0 : 
						this.isOK = this.deserialize.read_boolean ();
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
					// isOK is omitted unless assigned, and the decoder then leaves HasIsOK false.
					this.serialize.write_boolean (this.isOK, 0);
				}
				return this.serialize.close ();
			}
			private bool _isOK;
			public bool isOK {
				get {
					return _isOK;
				}
				set {
					this.has_field.set_field (0);
					_isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return has_field.has_field (0);
				}
			}
		}
	}
}
