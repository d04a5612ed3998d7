/*
 * Describes a list call whose request has no fields and whose response returns a flag plus a
 * dictionary of nested friendInfo structs. The response's decode builds the dictionary through
 * read_map, using each decoded friendInfo's uid as its key. Its encode hands the whole dictionary
 * to write_obj under tag 1. friendInfo is itself a five-field Sproto struct with the same
 * presence-tracking pattern, so an element missing tag 0 gets uid 0 and is keyed by 0.
 */
namespace SprotoType
{
	using System.Collections.Generic;


	public class StrangerEmail_GetStangerList
	{
public class request: Sproto.SprotoTypeBase {
        /// <summary>
        /// Zero fields, so decode and encode below keep no tags.
        /// </summary>
        private static int max_field_count = 0;
        public request() : base(max_field_count) {}
        public request(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // Every tag in an incoming request is unknown here and is skipped, so any buffer
            // decodes to the same empty request.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			// Opens and closes the stream with nothing written in between, producing an empty
			// struct.
			this.serialize.open (stream);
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
                    this.isOK = this.deserialize.read_boolean ();
                    break;
                case 1: 
                    // read_map decodes the friendInfo elements and keys each one by the value the
                    // selector returns, here its uid. Example: elements with uid 7 and 9 end up
                    // under keys 7 and 9.
                    this.friendList = this.deserialize.read_map<long, response.friendInfo> (
					    	(response.friendInfo v) => {
					    		return v.uid;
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
	    private Dictionary<long, response.friendInfo> _friendList;
        /// <summary>
        /// Assigning friendList, even to an empty dictionary or null, marks tag 1 present for
        /// encode.
        /// </summary>
        public Dictionary<long, response.friendInfo> friendList {
            set {
                base.has_field.set_field (1, true);
                _friendList = value;
            }

            get {
                return this._friendList;
            }
        }
	    public bool HasFriendList {
            get {
                return  base.has_field.has_field (1);
            }
        }


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			if(this.has_field.has_field (0)){
				   this.serialize.write_boolean (this.isOK, 0);
			}
			if(this.has_field.has_field (1)){
				   // Writes the dictionary as one field under tag 1. Because decode keys each
				   // element by its uid, keys that differ from the elements' uid values do not
				   // survive a round trip.
				   this.serialize.write_obj<long, response.friendInfo>(this.friendList, 1);
			}
			return this.serialize.close ();
		}
		
			/// <summary>
			/// Nested in response, so it is referenced as response.friendInfo; it has five fields,
			/// tags 0 to 4.
			/// </summary>
			public class friendInfo: Sproto.SprotoTypeBase {
        private static int max_field_count = 5;
        public friendInfo() : base(max_field_count) {}
        public friendInfo(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    // uid also serves as the dictionary key in the enclosing response's decode. An
                    // element without tag 0 decodes with uid 0 and is keyed under 0.
                    this.uid = this.deserialize.read_integer ();
                    break;
                case 1: 
                    this.name = this.deserialize.read_string ();
                    break;
                case 2: 
                    this.unReadMsgNum = this.deserialize.read_integer ();
                    break;
                case 3: 
                    this.isOnline = this.deserialize.read_boolean ();
                    break;
                case 4: 
                    this.rid = this.deserialize.read_integer ();
                    break;
                default:
                    this.deserialize.read_unknow_data ();
                    break;
                }
            }
        }


	    private long _uid;
        public long uid {
            set {
                base.has_field.set_field (0, true);
                _uid = value;
            }

            get {
                return this._uid;
            }
        }
	    public bool HasUid {
            get {
                return  base.has_field.has_field (0);
            }
        }
	    private string _name;
        public string name {
            set {
                base.has_field.set_field (1, true);
                _name = value;
            }

            get {
                return this._name;
            }
        }
	    public bool HasName {
            get {
                return  base.has_field.has_field (1);
            }
        }
	    private long _unReadMsgNum;
        public long unReadMsgNum {
            set {
                base.has_field.set_field (2, true);
                _unReadMsgNum = value;
            }

            get {
                return this._unReadMsgNum;
            }
        }
	    public bool HasUnReadMsgNum {
            get {
                return  base.has_field.has_field (2);
            }
        }
	    private bool _isOnline;
        public bool isOnline {
            set {
                base.has_field.set_field (3, true);
                _isOnline = value;
            }

            get {
                return this._isOnline;
            }
        }
	    public bool HasIsOnline {
            get {
                return  base.has_field.has_field (3);
            }
        }
	    private long _rid;
        public long rid {
            set {
                base.has_field.set_field (4, true);
                _rid = value;
            }

            get {
                return this._rid;
            }
        }
	    public bool HasRid {
            get {
                return  base.has_field.has_field (4);
            }
        }


		/// <summary>
		/// Emits uid, name, unReadMsgNum, isOnline and rid in tag order 0 to 4, skipping any field
		/// that was never assigned.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.uid, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_string (this.name, 1);
			}
			if(this.has_field.has_field (2)){
				   this.serialize.write_integer (this.unReadMsgNum, 2);
			}
			if(this.has_field.has_field (3)){
				   this.serialize.write_boolean (this.isOnline, 3);
			}
			if(this.has_field.has_field (4)){
				   this.serialize.write_integer (this.rid, 4);
			}
			return this.serialize.close ();
		}
		} //end of friendInfo

		} //end of response

		
	}
}
