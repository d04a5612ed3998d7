/*
 * Request and response for a call that carries two integers under tags 0 and 1. The response
 * returns a flag under tag 0 and msgUniqueIndex under tag 1. Each struct's setters mark presence
 * in has_field, the byte-array constructor decodes at once, and encode writes the marked tags in
 * order.
 */
namespace SprotoType
{
	public class StrangerEmail_SendStrangerEmailHasRead
	{
public class request: Sproto.SprotoTypeBase {
        private static int max_field_count = 2;
        public request() : base(max_field_count) {}
        public request(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // Reads until -1; tags beyond 1 are skipped, leaving senderUid and msgUniqueIndex as
            // decoded.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.senderUid = this.deserialize.read_integer ();
                    break;
                case 1: 
                    this.msgUniqueIndex = this.deserialize.read_integer ();
                    break;
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


	    private long _senderUid;
        public long senderUid {
            set {
                // Marks tag 0 present, and the mark stays set for the life of the object because
                // no member here clears it.
                base.has_field.set_field (0, true);
                _senderUid = value;
            }

            get {
                return this._senderUid;
            }
        }
	    public bool HasSenderUid {
            get {
                return  base.has_field.has_field (0);
            }
        }
	    private long _msgUniqueIndex;
        public long msgUniqueIndex {
            set {
                base.has_field.set_field (1, true);
                _msgUniqueIndex = value;
            }

            get {
                return this._msgUniqueIndex;
            }
        }
	    public bool HasMsgUniqueIndex {
            get {
                return  base.has_field.has_field (1);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// Example: with only msgUniqueIndex set, encode emits tag 1 alone, and the receiver
			// sees HasSenderUid false and senderUid 0.
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.senderUid, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_integer (this.msgUniqueIndex, 1);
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
                    // Tag 0 is the boolean here, while the request uses tag 0 for senderUid;
                    // msgUniqueIndex keeps tag 1 in both.
                    this.isOK = this.deserialize.read_boolean ();
                    break;
                case 1: 
                    this.msgUniqueIndex = this.deserialize.read_integer ();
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
	    private long _msgUniqueIndex;
        public long msgUniqueIndex {
            set {
                base.has_field.set_field (1, true);
                _msgUniqueIndex = value;
            }

            get {
                return this._msgUniqueIndex;
            }
        }
	    public bool HasMsgUniqueIndex {
            get {
                return  base.has_field.has_field (1);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// Writes fields in tag order, each only if it was assigned.
			if(this.has_field.has_field (0)){
				   this.serialize.write_boolean (this.isOK, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_integer (this.msgUniqueIndex, 1);
			}
			return this.serialize.close ();
		}
		} //end of response

		
	}
}
