/*
 * Defines a single request struct with seven fields under tags 0 to 6, five integers and two
 * strings. Setters record each tag in has_field, and the byte-array constructor calls decode at
 * once. decode assigns fields by tag until read_tag returns -1, and encode writes the assigned
 * fields in ascending tag order. Only a request type is nested in this class.
 */
namespace SprotoType
{
	public class StrangerEmail_SendStrangerEmailMsgToRole
	{
public class request: Sproto.SprotoTypeBase {
        /// <summary>
        /// Seven fields, matching tags 0 to 6 in decode and encode.
        /// </summary>
        private static int max_field_count = 7;
        public request() : base(max_field_count) {}
        public request(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // Each case maps one tag to one property. The string tags are 2 and 6, the rest are
            // integers, and unknown tags are skipped.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.senderRid = this.deserialize.read_integer ();
                    break;
                case 1: 
                    this.reciveRid = this.deserialize.read_integer ();
                    break;
                case 2: 
                    this.msg = this.deserialize.read_string ();
                    break;
                case 3: 
                    // date arrives as a plain integer, and no conversion to a time type happens
                    // here.
                    this.date = this.deserialize.read_integer ();
                    break;
                case 4: 
                    // Example: a buffer with tags 0, 2 and 4 sets senderRid, msg and
                    // msgUniqueIndex. The other four properties keep their defaults (0 or null)
                    // with their Has flags false.
                    this.msgUniqueIndex = this.deserialize.read_integer ();
                    break;
                case 5: 
                    this.senderHeadId = this.deserialize.read_integer ();
                    break;
                case 6: 
                    this.senderName = this.deserialize.read_string ();
                    break;
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


	    private long _senderRid;
        public long senderRid {
            set {
                base.has_field.set_field (0, true);
                _senderRid = value;
            }

            get {
                return this._senderRid;
            }
        }
	    public bool HasSenderRid {
            get {
                return  base.has_field.has_field (0);
            }
        }
	    private long _reciveRid;
        public long reciveRid {
            set {
                base.has_field.set_field (1, true);
                _reciveRid = value;
            }

            get {
                return this._reciveRid;
            }
        }
	    public bool HasReciveRid {
            get {
                return  base.has_field.has_field (1);
            }
        }
	    private string _msg;
        public string msg {
            set {
                base.has_field.set_field (2, true);
                _msg = value;
            }

            get {
                return this._msg;
            }
        }
	    public bool HasMsg {
            get {
                return  base.has_field.has_field (2);
            }
        }
	    private long _date;
        public long date {
            set {
                base.has_field.set_field (3, true);
                _date = value;
            }

            get {
                return this._date;
            }
        }
	    public bool HasDate {
            get {
                return  base.has_field.has_field (3);
            }
        }
	    private long _msgUniqueIndex;
        public long msgUniqueIndex {
            set {
                base.has_field.set_field (4, true);
                _msgUniqueIndex = value;
            }

            get {
                return this._msgUniqueIndex;
            }
        }
	    public bool HasMsgUniqueIndex {
            get {
                return  base.has_field.has_field (4);
            }
        }
	    private long _senderHeadId;
        public long senderHeadId {
            set {
                base.has_field.set_field (5, true);
                _senderHeadId = value;
            }

            get {
                return this._senderHeadId;
            }
        }
	    public bool HasSenderHeadId {
            get {
                return  base.has_field.has_field (5);
            }
        }
	    private string _senderName;
        public string senderName {
            set {
                // Like every setter here, this marks the tag present whatever the value.
                base.has_field.set_field (6, true);
                _senderName = value;
            }

            get {
                return this._senderName;
            }
        }
	    public bool HasSenderName {
            get {
                return  base.has_field.has_field (6);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// Tags are written 0 through 6 in order, skipping unassigned ones. Example: a request
			// with only reciveRid and msg set emits tags 1 and 2.
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.senderRid, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_integer (this.reciveRid, 1);
			}
			if(this.has_field.has_field (2)){
				   this.serialize.write_string (this.msg, 2);
			}
			if(this.has_field.has_field (3)){
				   this.serialize.write_integer (this.date, 3);
			}
			if(this.has_field.has_field (4)){
				   this.serialize.write_integer (this.msgUniqueIndex, 4);
			}
			if(this.has_field.has_field (5)){
				   this.serialize.write_integer (this.senderHeadId, 5);
			}
			if(this.has_field.has_field (6)){
				   this.serialize.write_string (this.senderName, 6);
			}
			// Returns the value from close after all present fields have been written.
			return this.serialize.close ();
		}
		} //end of request

		
	}
}
