/*
 * Pairs a request and a response for one call, each nested in the outer class as its own Sproto
 * struct. The request carries a single integer under tag 0. The response carries a success flag, a
 * string, an integer and a second flag under tags 0 to 3. Both follow one pattern: each setter
 * records its tag in has_field, the byte-array constructor decodes at once, decode skips tags it
 * does not know, and encode writes only recorded tags in ascending order before returning the
 * result of close.
 */
namespace SprotoType
{
	/// <summary>
	/// The outer class has no members of its own and only groups request and response under the
	/// call's name.
	/// </summary>
	public class StrangerEmail_CreateStangerChat
	{
public class request: Sproto.SprotoTypeBase {
        /// <summary>
        /// One field, so only tag 0 is read or written.
        /// </summary>
        private static int max_field_count = 1;
        public request() : base(max_field_count) {}
        public request(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            // Stops when read_tag returns -1. Any tag other than 0 is consumed and dropped, so a
            // buffer carrying extra tags still decodes and keeps only toRid.
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    this.toRid = this.deserialize.read_integer ();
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


		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			// If toRid was never assigned, encode writes no fields and the request decodes with
			// HasToRid false.
			if(this.has_field.has_field (0)){
				   this.serialize.write_integer (this.toRid, 0);
			}
			return this.serialize.close ();
		}
		} //end of request




public class response: Sproto.SprotoTypeBase {
        /// <summary>
        /// Four fields, tags 0 to 3, matching the cases in decode and encode.
        /// </summary>
        private static int max_field_count = 4;
        public response() : base(max_field_count) {}
        public response(byte[] buffer) : base(max_field_count, buffer) {
            this.decode ();
        }

        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = this.deserialize.read_tag ())) {
                switch (tag) {
                case 0: 
                    // Example: a buffer holding tags 0 and 2 sets isOK and strangerUid.
                    // strangerName stays null and isOnline stays false, with HasStrangerName and
                    // HasIsOnline both false.
                    this.isOK = this.deserialize.read_boolean ();
                    break;
                case 1: 
                    this.strangerName = this.deserialize.read_string ();
                    break;
                case 2: 
                    this.strangerUid = this.deserialize.read_integer ();
                    break;
                case 3: 
                    this.isOnline = this.deserialize.read_boolean ();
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
	    private string _strangerName;
        public string strangerName {
            set {
                base.has_field.set_field (1, true);
                _strangerName = value;
            }

            get {
                return this._strangerName;
            }
        }
	    public bool HasStrangerName {
            get {
                return  base.has_field.has_field (1);
            }
        }
	    private long _strangerUid;
        public long strangerUid {
            set {
                base.has_field.set_field (2, true);
                _strangerUid = value;
            }

            get {
                return this._strangerUid;
            }
        }
	    public bool HasStrangerUid {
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


		/// <summary>
		/// Fields go out in tag order 0 to 3, each only if its setter ran. A response built with
		/// just isOK = false still emits tag 0, because presence decides, not the value.
		/// </summary>
		public override int encode(Sproto.SprotoStream stream) {
			this.serialize.open (stream);
			if(this.has_field.has_field (0)){
				   this.serialize.write_boolean (this.isOK, 0);
			}
			if(this.has_field.has_field (1)){
				   this.serialize.write_string (this.strangerName, 1);
			}
			if(this.has_field.has_field (2)){
				   this.serialize.write_integer (this.strangerUid, 2);
			}
			if(this.has_field.has_field (3)){
				   this.serialize.write_boolean (this.isOnline, 3);
			}
			return this.serialize.close ();
		}
		} //end of response

		
	}
}
