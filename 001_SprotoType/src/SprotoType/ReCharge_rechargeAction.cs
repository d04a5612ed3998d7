/*
 * Defines a Sproto request/response pair. The request sends one integer rechargeId under tag 0.
 * The response returns a success flag under tag 0 and the rechargeId under tag 1. Fields are
 * filled by decode during byte[] construction, and encode writes only the fields whose setters
 * have run.
 */
namespace SprotoType
{
	using Sproto;

	public class ReCharge_rechargeAction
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
						this.rechargeId = deserialize.read_integer ();
						break;
					}
					default : {
						// An unknown tag is skipped without error, and its data is lost if the
						// object is encoded again.
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				if (this.has_field.has_field (0)) {
					this.serialize.write_integer(this.rechargeId, 0);
				}

				// The value from close() is passed straight back to the caller of encode.
				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 1;

			// field
			private long _rechargeId;
			public long rechargeId {
				get{return this._rechargeId;}
				set{
					this.has_field.set_field (0, true);
					this._rechargeId = value;
				}
			}
			public bool HasRechargeId {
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
					case 1 : {
						// rechargeId moves from tag 0 in the request to tag 1 here, because tag 0
						// holds isOK.
						this.rechargeId = deserialize.read_integer ();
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
					this.serialize.write_boolean(this.isOK, 0);
				}

				if (this.has_field.has_field (1)) {
					this.serialize.write_integer(this.rechargeId, 1);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 2;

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

			// field
			private long _rechargeId;
			public long rechargeId {
				get{return this._rechargeId;}
				set{
					this.has_field.set_field (1, true);
					this._rechargeId = value;
				}
			}
			public bool HasRechargeId {
				get {
					return this.has_field.has_field(1);
				}
			}
		}

	}
}
