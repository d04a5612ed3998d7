/*
 * Defines a Sproto request/response pair. The request sends three strings (invoicId, code, token)
 * and an integer tradeId under tags 0 to 3. The response returns a success flag with invoicId,
 * token and tradeId and carries no code. Each field has a property whose setter marks a presence
 * bit. decode fills fields through those setters, and encode writes only the fields that were
 * marked.
 */
namespace SprotoType
{
	using Sproto;

	public class ReCharge_SetXollaPay
	{

		public class request : Sproto.SprotoTypeBase {

			public request() : base(max_field_count) {}
			public request(byte[] buffer): base(max_field_count, buffer) {
				// The buffer is decoded at once. Since decoding uses the setters, HasInvoicId,
				// HasCode, HasToken and HasTradeId show which tags were in the buffer.
				decode ();
			}

			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 : {
						this.invoicId = deserialize.read_string ();
						break;
					}
					case 1 : {
						this.code = deserialize.read_string ();
						break;
					}
					case 2 : {
						this.token = deserialize.read_string ();
						break;
					}
					case 3 : {
						this.tradeId = deserialize.read_integer ();
						break;
					}
					default : {
						// Unknown tags are consumed here so a longer message still decodes. Their
						// contents are not stored.
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				// For example, if only invoicId and tradeId were assigned, bits 0 and 3 are set,
				// so encode writes tag 0 and tag 3 and skips code and token.
				if (this.has_field.has_field (0)) {
					this.serialize.write_string(this.invoicId, 0);
				}

				if (this.has_field.has_field (1)) {
					this.serialize.write_string(this.code, 1);
				}

				if (this.has_field.has_field (2)) {
					this.serialize.write_string(this.token, 2);
				}

				if (this.has_field.has_field (3)) {
					this.serialize.write_integer(this.tradeId, 3);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 4;

			// field
			private string _invoicId;
			public string invoicId {
				get{return this._invoicId;}
				set{
					this.has_field.set_field (0, true);
					this._invoicId = value;
				}
			}
			public bool HasInvoicId {
				get {
					return this.has_field.has_field(0);
				}
			}

			// field
			private string _code;
			public string code {
				get{return this._code;}
				set{
					this.has_field.set_field (1, true);
					this._code = value;
				}
			}
			public bool HasCode {
				get {
					return this.has_field.has_field(1);
				}
			}

			// field
			private string _token;
			public string token {
				get{return this._token;}
				set{
					this.has_field.set_field (2, true);
					this._token = value;
				}
			}
			public bool HasToken {
				get {
					return this.has_field.has_field(2);
				}
			}

			// field
			private long _tradeId;
			public long tradeId {
				get{return this._tradeId;}
				set{
					this.has_field.set_field (3, true);
					this._tradeId = value;
				}
			}
			public bool HasTradeId {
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
						// invoicId uses tag 1 here but tag 0 in the request. Tag 0 in the response
						// is the success flag, so a request buffer decoded as a response would put
						// its fields in the wrong properties.
						this.invoicId = deserialize.read_string ();
						break;
					}
					case 2 : {
						this.token = deserialize.read_string ();
						break;
					}
					case 3 : {
						this.tradeId = deserialize.read_integer ();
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
					this.serialize.write_string(this.invoicId, 1);
				}

				if (this.has_field.has_field (2)) {
					this.serialize.write_string(this.token, 2);
				}

				if (this.has_field.has_field (3)) {
					this.serialize.write_integer(this.tradeId, 3);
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
			private string _invoicId;
			public string invoicId {
				get{return this._invoicId;}
				set{
					this.has_field.set_field (1, true);
					this._invoicId = value;
				}
			}
			public bool HasInvoicId {
				get {
					return this.has_field.has_field(1);
				}
			}

			// field
			private string _token;
			public string token {
				get{return this._token;}
				set{
					this.has_field.set_field (2, true);
					this._token = value;
				}
			}
			public bool HasToken {
				get {
					return this.has_field.has_field(2);
				}
			}

			// field
			private long _tradeId;
			public long tradeId {
				get{return this._tradeId;}
				set{
					this.has_field.set_field (3, true);
					this._tradeId = value;
				}
			}
			public bool HasTradeId {
				get {
					return this.has_field.has_field(3);
				}
			}
		}

	}
}
