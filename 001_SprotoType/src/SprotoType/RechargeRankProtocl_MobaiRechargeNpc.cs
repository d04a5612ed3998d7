/*
 * Defines a Sproto request/response pair. The request sends one integer trid under tag 0, and the
 * response returns only a success flag under tag 0. Each class decodes in its byte[] constructor
 * and writes only its fields that were assigned.
 */
namespace SprotoType
{
	using Sproto;

	public class RechargeRankProtocl_MobaiRechargeNpc
	{

		public class request : Sproto.SprotoTypeBase {

			public request() : base(max_field_count) {}
			public request(byte[] buffer): base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 : {
						this.trid = deserialize.read_integer ();
						break;
					}
					default : {
						deserialize.read_unknow_data ();
						// Any tag other than 0 is skipped, so extra fields from a sender are
						// ignored.
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				if (this.has_field.has_field (0)) {
					this.serialize.write_integer(this.trid, 0);
				}

				// With trid unassigned the request encodes empty, and a receiver decoding it sees
				// HasTrid as false.
				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 1;

			// field
			private long _trid;
			public long trid {
				get{return this._trid;}
				set{
					this.has_field.set_field (0, true);
					this._trid = value;
				}
			}
			public bool HasTrid {
				get {
					return this.has_field.has_field(0);
				}
			}
		}

		public class response : Sproto.SprotoTypeBase {

			public response() : base(max_field_count) {}
			public response(byte[] buffer): base(max_field_count, buffer) {
				decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 : {
						this.isOK = deserialize.read_boolean ();
						break;
					}
					default : {
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				if (this.has_field.has_field (0)) {
					// isOK is written only after it has been assigned. A response that never set
					// it encodes empty, and decoding that leaves isOK false and HasIsOK false.
					this.serialize.write_boolean(this.isOK, 0);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 1;

			// field
			private bool _isOK;
			public bool isOK {
				get{return this._isOK;}
				set{
					this.has_field.set_field (0, true);
					this._isOK = value;
				}
			}
			public bool HasIsOK {
				get {
					return this.has_field.has_field(0);
				}
			}
		}

	}
}
