/*
 * Defines the request and response structs for one call, nested in the outer class. The request
 * sends one integer under tag 0. The response returns a boolean under tag 0 and an integer under
 * tag 1. The same-named suid property uses tag 0 in the request but tag 1 in the response; each
 * class's own decode and encode keep this straight, so the two buffers are not interchangeable.
 */
namespace SprotoType
{
	public class StrangerEmail_DelStanger
	{
public class request: Sproto.SprotoTypeBase {
        private static int max_field_count = 1;
        public request() : base(max_field_count) {}
        public request(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // Reads tags until -1; tag 0 fills suid and all others are skipped.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.suid = this.deserialize.read_integer ();
                    break;
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


	    private long _suid;
        public long suid {
            set {
                base.has_field.set_field (0, true);
                _suid = value;
            }

            get {
                return this._suid;
            }
        }
	    public bool HasSuid {
            get {
                return  base.has_field.has_field (0);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// Only a request whose suid was assigned carries a field; otherwise the encoded struct
			// is empty.
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.suid, 0);
			}
			return this.serialize.close ();
		}
		} //end of request




public class response: Sproto.SprotoTypeBase {
        private static int max_field_count = 2;
        public response() : base(max_field_count) {}
        public response(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    // Tag 0 here is the boolean, not suid; suid is tag 1 in the response.
                    this.isOK = this.deserialize.read_boolean ();
                    break;
                case 1: 
                    this.suid = this.deserialize.read_integer ();
                    break;
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


	    private bool _isOK;
        public bool isOK {
            set {
                base.has_field.set_field (0, true);
                _isOK = value;
            }

            get {
                return this._isOK;
            }
        }
	    public bool HasIsOK {
            get {
                return  base.has_field.has_field (0);
            }
        }
	    private long _suid;
        public long suid {
            set {
                base.has_field.set_field (1, true);
                _suid = value;
            }

            get {
                return this._suid;
            }
        }
	    public bool HasSuid {
            get {
                return  base.has_field.has_field (1);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// Writes isOK before suid, in tag order, and leaves out any field that was never set.
			if(this.has_field.has_field (0)){
				   this.serialize.write_boolean (this.isOK, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_integer (this.suid, 1);
			}
			return this.serialize.close ();
		}
		} //end of response

		
	}
}
