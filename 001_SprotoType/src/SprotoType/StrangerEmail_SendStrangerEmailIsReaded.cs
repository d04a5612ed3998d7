/*
 * Defines only a request struct for this call, carrying two integers under tags 0 and 1. Setters
 * mark presence, the byte-array constructor decodes at once, and encode emits only assigned tags.
 */
namespace SprotoType
{
	public class StrangerEmail_SendStrangerEmailIsReaded
	{
public class request: Sproto.SprotoTypeBase {
        private static int max_field_count = 2;
        public request() : base(max_field_count) {}
        public request(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // Loops until read_tag yields -1; unknown tags are consumed and ignored.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.fUid = this.deserialize.read_integer ();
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


	    private long _fUid;
        public long fUid {
            set {
                base.has_field.set_field (0, true);
                _fUid = value;
            }

            get {
                return this._fUid;
            }
        }
	    public bool HasFUid {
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
			// Example: after fUid = 12 and msgUniqueIndex = 4, both tags are written, 0 first and
			// then 1.
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.fUid, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_integer (this.msgUniqueIndex, 1);
			}
			return this.serialize.close ();
		}
		} //end of request


		
	}
}
