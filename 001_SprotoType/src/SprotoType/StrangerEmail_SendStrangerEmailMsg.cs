/*
 * Request and response structs for sending a text message. The request carries an integer under
 * tag 0 and a string under tag 1. The response returns a flag, a nested NewEmailfMsgInfo struct
 * and an integer under tags 0 to 2. The nested struct is read with read_obj and written with
 * write_obj, while the other fields use the scalar readers and writers; all follow the same
 * presence tracking, so only assigned tags are encoded.
 */
namespace SprotoType
{
	public class StrangerEmail_SendStrangerEmailMsg
	{
public class request: Sproto.SprotoTypeBase {
        private static int max_field_count = 2;
        public request() : base(max_field_count) {}
        public request(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // Tags other than 0 and 1 are skipped via read_unknow_data.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.toRid = this.deserialize.read_integer ();
                    break;
                case 1: 
                    this.msg = this.deserialize.read_string ();
                    break;
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


	    private long _toRid;
        public long toRid {
            set {
                base.has_field.set_field (0, true);
                _toRid = value;
            }

            get {
                return this._toRid;
            }
        }
	    public bool HasToRid {
            get {
                return  base.has_field.has_field (0);
            }
        }
	    private string _msg;
        public string msg {
            set {
                // Assigning msg, even null or empty, marks tag 1 present, so the value is passed
                // to write_string.
                base.has_field.set_field (1, true);
                _msg = value;
            }

            get {
                return this._msg;
            }
        }
	    public bool HasMsg {
            get {
                return  base.has_field.has_field (1);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// An unassigned toRid or msg is left out, and the receiver sees its Has property
			// false.
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.toRid, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_string (this.msg, 1);
			}
			return this.serialize.close ();
		}
		} //end of request




public class response: Sproto.SprotoTypeBase {
        /// <summary>
        /// Three fields, tags 0 to 2.
        /// </summary>
        private static int max_field_count = 3;
        public response() : base(max_field_count) {}
        public response(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.isOK = this.deserialize.read_boolean ();
                    break;
                case 1: 
                    // read_obj decodes the embedded struct as a NewEmailfMsgInfo, and the
                    // assignment sets tag 1; the property shares its name with the type.
                    this.NewEmailfMsgInfo = this.deserialize.read_obj<NewEmailfMsgInfo> ();
                    break;
                case 2: 
                    this.leftCount = this.deserialize.read_integer ();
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
	    private NewEmailfMsgInfo _NewEmailfMsgInfo;
        /// <summary>
        /// Same presence rule as the scalar fields: the setter marks tag 1 whatever the value, null
        /// included.
        /// </summary>
        public NewEmailfMsgInfo NewEmailfMsgInfo {
		    	set{
			      	base.has_field.set_field (1, true);
			    	_NewEmailfMsgInfo = value;
			  	}

			    get{
			    	return this._NewEmailfMsgInfo;
			    }
			}
	    public bool HasNewEmailfMsgInfo {
                get {
                    return  base.has_field.has_field (1);
                }
            }
	    private long _leftCount;
        public long leftCount {
            set {
                base.has_field.set_field (2, true);
                _leftCount = value;
            }

            get {
                return this._leftCount;
            }
        }
	    public bool HasLeftCount {
            get {
                return  base.has_field.has_field (2);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			if(this.has_field.has_field (0)){
				   this.serialize.write_boolean (this.isOK, 0);
			}
			if(this.has_field.has_field (1)){
				   // Passes the nested struct to write_obj as tag 1, between the scalar tags 0 and
				   // 2.
				   this.serialize.write_obj (this.NewEmailfMsgInfo, 1);
			}
			if(this.has_field.has_field (2)){
				   this.serialize.write_integer (this.leftCount, 2);
			}
			return this.serialize.close ();
		}
		} //end of response

		
	}
}
