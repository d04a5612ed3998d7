/*
 * Defines the request and response messages for the day-wages call. Each side carries a single
 * field on tag 0: an integer pcRid in the request and a boolean isOK in the response. Both follow
 * the usual pattern of presence marking, selective encode and immediate decode from a buffer.
 */
namespace SprotoType {
	/** 领取奖励 */
	public class WarOrder_ReceiveWarOrderDayWages {
		public  WarOrder_ReceiveWarOrderDayWages() {}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// A single presence slot, used by pcRid on tag 0.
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
						// Any tag other than 0 is skipped by the default branch.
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
					// With pcRid unset, nothing is written and the request encodes as an empty
					// record.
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
					// isOK is sent only when assigned, so the receiver should check HasIsOK before
					// treating false as a refusal.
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
