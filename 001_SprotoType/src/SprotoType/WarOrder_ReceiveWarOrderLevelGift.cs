/*
 * Defines the request and response messages for the level-gift call. The request carries levelID
 * on tag 0 and pcRid on tag 1. The response carries a boolean isOK on tag 0. Each record marks
 * presence in its setters, encodes only marked fields and decodes at construction when given
 * bytes.
 */
namespace SprotoType {
	/** 领取礼包 */
	public class WarOrder_ReceiveWarOrderLevelGift {
		public  WarOrder_ReceiveWarOrderLevelGift() {}
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Two presence slots, for levelID on tag 0 and pcRid on tag 1.
			/// </summary>
			private static int max_field_count = 2;
			public request() : base(max_field_count) {}
			public request(byte[] buffer) : base(max_field_count, buffer) {
				decode ();
			}
			protected override void decode() {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag())) {
					switch (tag) {
					case 0 : 
						this.levelID = this.deserialize.read_integer ();
						break;
					case 1 : 
						// pcRid is on tag 1 here, unlike the single-field requests where it is tag
						// 0, because levelID takes tag 0.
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
					// A levelID of 0 is still written when explicitly set, since presence comes
					// from the setter and not from the value.
					this.serialize.write_integer (this.levelID, 0);
				}
				if (this.has_field.has_field (1)) {
					this.serialize.write_integer (this.pcRid, 1);
				}
				return this.serialize.close ();
			}
			private long _levelID;
			public long levelID {
				get {
					return _levelID;
				}
				set {
					this.has_field.set_field (0);
					_levelID = value;
				}
			}
			public bool HasLevelID {
				get {
					return has_field.has_field (0);
				}
			}
			private long _pcRid;
			public long pcRid {
				get {
					return _pcRid;
				}
				set {
					this.has_field.set_field (1);
					_pcRid = value;
				}
			}
			public bool HasPcRid {
				get {
					return has_field.has_field (1);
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
					// The reply holds only isOK and is written only when assigned.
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
