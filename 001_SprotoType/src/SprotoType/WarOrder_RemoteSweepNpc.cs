/*
 * Defines the request and response messages for the remote-sweep call. The request carries three
 * integers, pcRid, npcId and dungeoId, on tags 0 to 2. The response carries one boolean on tag 0.
 * Both records use the same cycle of presence marking, selective encode and decode in the buffer
 * constructor.
 */
namespace SprotoType {
	public class WarOrder_RemoteSweepNpc {
		public  WarOrder_RemoteSweepNpc() {}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Three presence slots, for tags 0 to 2.
			/// </summary>
			private static int max_field_count = 3;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0 : 
						this.pcRid = this.deserialize.read_integer ();
						break;
					case 1 : 
						this.npcId = this.deserialize.read_integer ();
						break;
					case 2 : 
						// dungeoId is spelled as it stands. Both its setter and its Has property
						// use slot 2, the same as its tag.
						this.dungeoId = this.deserialize.read_integer ();
						break;
					default:
						deserialize.read_unknow_data ();
						break;
					}
				}
			}
			public override int encode(Sproto.SprotoStream stream) {
				this.serialize.open (stream);
				// Each of the three fields is written only when set. Setting just npcId produces a
				// record with tag 1 alone.
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer (this.pcRid, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.npcId, 1);
				}
				if (this.has_field.has_field (2)) {
					this.serialize.write_integer (this.dungeoId, 2);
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
			private long _npcId;
			public long npcId {
				get {
					return _npcId;
				}
				set {
					this.has_field.set_field (1);
					_npcId = value;
				}
			}
			public bool HasNpcId {
				get {
					return has_field.has_field (1);
				}
			}
			private long _dungeoId;
			public long dungeoId {
				get {
					return _dungeoId;
				}
				set {
					this.has_field.set_field (2);
					_dungeoId = value;
				}
			}
			public bool HasDungeoId {
				get {
					return has_field.has_field (2);
				}
			}
		}
		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 1;
			/// <summary>
			/// One slot, for isOK on tag 0.
			/// </summary>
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
					// An unassigned isOK is not encoded, and the receiver sees HasIsOK false.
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
