/*
 * Defines a Sproto request/response pair. The request sends an integer id, two strings (currency
 * and goodName) and an integer platform under tags 0 to 3. The response returns a success flag, a
 * url, the id and the currency under tags 0 to 3. Decoding goes through the property setters, so a
 * decoded object keeps the presence bits of the tags it received and encodes those same known
 * fields again.
 */
namespace SprotoType
{
	using Sproto;

	public class ReCharge_SetPayerMax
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
						this.id = deserialize.read_integer ();
						break;
					}
					case 1 : {
						this.currency = deserialize.read_string ();
						break;
					}
					case 2 : {
						this.goodName = deserialize.read_string ();
						break;
					}
					case 3 : {
						this.platform = deserialize.read_integer ();
						break;
					}
					default : {
						// A tag outside 0 to 3 is skipped. A sender with more fields can still be
						// read, and its extra data is ignored.
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				// The four presence checks run in tag order, so fields are written in ascending
				// tag order. A new field needs a matching tag in decode, in encode, in its
				// setter's set_field index, and in max_field_count.
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer(this.id, 0);
				}

				if (this.has_field.has_field (1)) {
					this.serialize.write_string(this.currency, 1);
				}

				if (this.has_field.has_field (2)) {
					this.serialize.write_string(this.goodName, 2);
				}

				if (this.has_field.has_field (3)) {
					this.serialize.write_integer(this.platform, 3);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 4;

			// field
			private long _id;
			public long id {
				get{return this._id;}
				set{
					this.has_field.set_field (0, true);
					this._id = value;
				}
			}
			public bool HasId {
				get {
					return this.has_field.has_field(0);
				}
			}

			// field
			private string _currency;
			public string currency {
				get{return this._currency;}
				set{
					this.has_field.set_field (1, true);
					this._currency = value;
				}
			}
			public bool HasCurrency {
				get {
					return this.has_field.has_field(1);
				}
			}

			// field
			private string _goodName;
			public string goodName {
				get{return this._goodName;}
				set{
					this.has_field.set_field (2, true);
					this._goodName = value;
				}
			}
			public bool HasGoodName {
				get {
					return this.has_field.has_field(2);
				}
			}

			// field
			private long _platform;
			public long platform {
				get{return this._platform;}
				set{
					// The bit is set whatever the value, so assigning 0 still marks platform as
					// present and encode writes a 0 under tag 3.
					this.has_field.set_field (3, true);
					this._platform = value;
				}
			}
			public bool HasPlatform {
				get {
					return this.has_field.has_field(3);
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
						this.url = deserialize.read_string ();
						break;
					}
					case 2 : {
						this.id = deserialize.read_integer ();
						break;
					}
					case 3 : {
						// In the response, currency sits under tag 3 and id under tag 2. In the
						// request they use tags 1 and 0, so each class's switch follows its own
						// numbering.
						this.currency = deserialize.read_string ();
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
					this.serialize.write_string(this.url, 1);
				}

				if (this.has_field.has_field (2)) {
					this.serialize.write_integer(this.id, 2);
				}

				if (this.has_field.has_field (3)) {
					this.serialize.write_string(this.currency, 3);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 4;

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
			private string _url;
			public string url {
				get{return this._url;}
				set{
					this.has_field.set_field (1, true);
					this._url = value;
				}
			}
			public bool HasUrl {
				get {
					return this.has_field.has_field(1);
				}
			}

			// field
			private long _id;
			public long id {
				get{return this._id;}
				set{
					this.has_field.set_field (2, true);
					this._id = value;
				}
			}
			public bool HasId {
				get {
					return this.has_field.has_field(2);
				}
			}

			// field
			private string _currency;
			public string currency {
				get{return this._currency;}
				set{
					this.has_field.set_field (3, true);
					this._currency = value;
				}
			}
			public bool HasCurrency {
				get {
					return this.has_field.has_field(3);
				}
			}
		}

	}
}
