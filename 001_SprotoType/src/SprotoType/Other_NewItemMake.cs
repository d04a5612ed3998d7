/*
 * Holds the messages for a request that names a target, two item indices and a stone count, and
 * for a response of two flags. Both types keep a presence bit per tag that is set by their
 * setters. encode writes only the fields whose bit is set, in tag order. Building from bytes runs
 * decode, which reads tags until -1 and assigns through the same setters, so a decoded object
 * reports exactly the fields the sender included.
 */
namespace SprotoType {
	public partial class Other_NewItemMake {
		public class request : Sproto.SprotoTypeBase {
			/// <summary>
			/// Four fields use tags 0 to 3, so this count must grow if a tag is added.
			/// </summary>
			private static int max_field_count = 4;

			private long _targetId;
			public long targetId {
				get { return _targetId; }
				// Assigning 0 still marks tag 0, which makes "sent as zero" differ from "not sent"
				// for the receiver.
				set { base.has_field.set_field (0, true); _targetId = value; }
			}
			public bool HasTargetId {
				get { return base.has_field.has_field (0); }
			}

			private long _itemIndexA;
			public long itemIndexA {
				get { return _itemIndexA; }
				set { base.has_field.set_field (1, true); _itemIndexA = value; }
			}
			public bool HasItemIndexA {
				get { return base.has_field.has_field (1); }
			}

			private long _itemIndexB;
			public long itemIndexB {
				get { return _itemIndexB; }
				set { base.has_field.set_field (2, true); _itemIndexB = value; }
			}
			public bool HasItemIndexB {
				get { return base.has_field.has_field (2); }
			}

			private long _stoneNum;
			public long stoneNum {
				get { return _stoneNum; }
				set { base.has_field.set_field (3, true); _stoneNum = value; }
			}
			public bool HasStoneNum {
				get { return base.has_field.has_field (3); }
			}

			public request () : base(max_field_count) {}

			/// <summary>
			/// decode runs once, in the constructor, over the buffer handed to the base class.
			/// </summary>
			public request (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						this.targetId = base.deserialize.read_integer ();
						break;
					case 1:
						this.itemIndexA = base.deserialize.read_integer ();
						break;
					case 2:
						this.itemIndexB = base.deserialize.read_integer ();
						break;
					case 3:
						this.stoneNum = base.deserialize.read_integer ();
						break;
					default:
						// Skipping unknown tags lets this side read messages that carry fields it
						// has no property for.
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			/// <summary>
			/// Fields are written in tag order 0 to 3, and only when their presence bit is set.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_integer (this.targetId, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_integer (this.itemIndexA, 1);
				}

				if (base.has_field.has_field (2)) {
					base.serialize.write_integer (this.itemIndexB, 2);
				}

				if (base.has_field.has_field (3)) {
					base.serialize.write_integer (this.stoneNum, 3);
				}

				return base.serialize.close ();
			}
		}

		public class response : Sproto.SprotoTypeBase {
			private static int max_field_count = 2;

			/// <summary>
			/// isOK and success are separate tags 0 and 1, each with its own presence bit, so
			/// either can be sent without the other.
			/// </summary>
			private bool _isOK;
			public bool isOK {
				get { return _isOK; }
				set { base.has_field.set_field (0, true); _isOK = value; }
			}
			public bool HasIsOK {
				get { return base.has_field.has_field (0); }
			}

			private bool _success;
			public bool success {
				get { return _success; }
				set { base.has_field.set_field (1, true); _success = value; }
			}
			public bool HasSuccess {
				get { return base.has_field.has_field (1); }
			}

			public response () : base(max_field_count) {}

			public response (byte[] data) : base(max_field_count, data) {
				this.decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = base.deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						// Boolean tags are read with read_boolean; reading one with read_integer
						// would not match what encode writes.
						this.isOK = base.deserialize.read_boolean ();
						break;
					case 1:
						this.success = base.deserialize.read_boolean ();
						break;
					default:
						base.deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				base.serialize.open (stream);

				if (base.has_field.has_field (0)) {
					base.serialize.write_boolean (this.isOK, 0);
				}

				if (base.has_field.has_field (1)) {
					base.serialize.write_boolean (this.success, 1);
				}

				return base.serialize.close ();
			}
		}
	}
}
