/*
 * Defines a request and response pair. The request carries four integers on tags 0 to 3, and the
 * response carries one boolean. Both types share the same pattern: setters mark presence, encode
 * writes only marked fields, and the buffer constructor decodes at once.
 */
namespace SprotoType {
	public class WarOrder_HandleWarOrderTask {
		/// <summary>
		/// The outer class holds no state and only groups the nested request and response types.
		/// </summary>
		public  WarOrder_HandleWarOrderTask() {}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Four presence slots for tags 0 to 3. Tag numbers and slot numbers coincide here.
			/// </summary>
			private static int max_field_count = 4;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0 : 
						this.nTaskIndex = this.deserialize.read_integer ();
						break;
					case 1 : 
						this.nType = this.deserialize.read_integer ();
						break;
					case 2 : 
						this.ObjIndex = this.deserialize.read_integer ();
						break;
					case 3 : 
						// pcRid sits on tag 3 in this request but on other tags in other messages
						// of this document. Tags are numbered per message, so each must match the
						// peer's schema for this message.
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
				// Fields are checked and written in ascending tag order. Any field without its bit
				// set is skipped.
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.nTaskIndex, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.nType, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (this.ObjIndex, 2);
				}
				if (this.has_field.has_field (3)) {
					this.serialize.write_integer (this.pcRid, 3);
				}
				return this.serialize.close ();
			}
			private long _nTaskIndex;
			public long nTaskIndex {
				get {
					return _nTaskIndex;
				}
				set {
					this.has_field.set_field (0);
					_nTaskIndex = value;
				}
			}
			public bool HasNTaskIndex {
				get {
					return has_field.has_field (0);
				}
			}
			private long _nType;
			public long nType {
				get {
					return _nType;
				}
				set {
					this.has_field.set_field (1);
					_nType = value;
				}
			}
			public bool HasNType {
				get {
					return has_field.has_field (1);
				}
			}
			private long _ObjIndex;
			public long ObjIndex {
				get {
					return _ObjIndex;
				}
				set {
					this.has_field.set_field (2);
					_ObjIndex = value;
				}
			}
			public bool HasObjIndex {
				get {
					return has_field.has_field (2);
				}
			}
			private long _pcRid;
			public long pcRid {
				get {
					return _pcRid;
				}
				set {
					this.has_field.set_field (3);
					_pcRid = value;
				}
			}
			public bool HasPcRid {
				get {
					return has_field.has_field (3);
				}
			}
		}
		public class response : Sproto.SprotoTypeBase {
			/// <summary>
			/// One slot, for the boolean on tag 0.
			/// </summary>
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
						// If tag 0 is missing from the reply, isOK stays false and HasIsOK stays
						// false.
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
