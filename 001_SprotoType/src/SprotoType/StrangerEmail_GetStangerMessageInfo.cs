/*
 * Request and response structs for fetching messages tied to one integer id. The request sends
 * that id under tag 0. The response holds a flag under tag 0, an integer under tag 1 and a
 * dictionary of NewEmailfMsgInfo under tag 2. As in the other messages, setters record presence,
 * decode skips unknown tags, and encode writes only recorded tags.
 */
namespace SprotoType
{
	using System.Collections.Generic;


	public class StrangerEmail_GetStangerMessageInfo
	{
public class request: Sproto.SprotoTypeBase {
        private static int max_field_count = 1;
        public request() : base(max_field_count) {}
        public request(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // The loop ends when read_tag returns -1; only tag 0 is kept.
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
			// A request without suid assigned encodes as an empty struct.
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.suid, 0);
			}
			return this.serialize.close ();
		}
		} //end of request




public class response: Sproto.SprotoTypeBase {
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
                    this.suid = this.deserialize.read_integer ();
                    break;
                case 2: 
                    // Each decoded NewEmailfMsgInfo is keyed by the msgUniqueIndex the selector
                    // returns. Example: messages with indices 3 and 5 land under keys 3 and 5.
                    this.msgList = this.deserialize.read_map<long, NewEmailfMsgInfo> (
					    	(NewEmailfMsgInfo v) => {
					    		return v.msgUniqueIndex;
					    	}
					    );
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
	    private Dictionary<long, NewEmailfMsgInfo> _msgList;
        /// <summary>
        /// Assigning any value, including null, sets tag 2 present for encode.
        /// </summary>
        public Dictionary<long, NewEmailfMsgInfo> msgList {
            set {
                base.has_field.set_field (2, true);
                _msgList = value;
            }

            get {
                return this._msgList;
            }
        }
	    public bool HasMsgList {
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
				   this.serialize.write_integer (this.suid, 1);
			}
			if(this.has_field.has_field (2)){
				   // The dictionary goes out under tag 2 via write_obj. On decode its keys are
				   // rebuilt from each element's msgUniqueIndex, not from the keys used here.
				   this.serialize.write_obj<long, NewEmailfMsgInfo>(this.msgList, 2);
			}
			return this.serialize.close ();
		}
		} //end of response

		
	}
}
