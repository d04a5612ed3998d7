/*
 * Defines the message pair for one call in the Sproto wire format. The request carries one integer
 * id under tag 0. The response carries a success flag, a string url and an id under tags 0, 1 and
 * 2. Each class reads its fields in decode, which the byte[] constructor runs, and writes them in
 * encode. Every property setter sets a presence bit, and encode writes only the fields whose bit
 * is set.
 */
namespace SprotoType
{
	using Sproto;

	public class ReCharge_SetPayPalPay
	{

		public class request : Sproto.SprotoTypeBase {

			public request() : base(max_field_count) {}
			public request(byte[] buffer): base(max_field_count, buffer) {
				// Decoding runs during construction, so the properties hold the received values
				// once the constructor returns. Any tag missing from the buffer leaves its field
				// at the type default and its Has flag false.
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
					default : {
						// An unknown tag is read and thrown away so the loop stays lined up on the
						// next tag. That data is not kept, so encoding this object again drops it.
						deserialize.read_unknow_data ();
						break;
					}
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);

				// A request made with the parameterless constructor and never given an id sets no
				// presence bit and encodes an empty message.
				if (this.has_field.has_field (0)) {
					this.serialize.write_integer(this.id, 0);
				}

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 1;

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
						// The id uses tag 2 here but tag 0 in the request, so tag numbers cannot
						// be copied between the two classes.
						this.id = deserialize.read_integer ();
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

				return this.serialize.close ();
			}

			// define in sproto
			private static int max_field_count = 3;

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
		}

	}
}
