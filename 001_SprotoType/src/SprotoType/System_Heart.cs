/*
 * Defines the heartbeat exchange. The request carries a clientTime integer. The response carries
 * clientTime, serverTime and MD5Version integers at tags 0 to 2. Both types share the same
 * pattern: setters mark presence bits, encode writes only marked tags in ascending order, and the
 * buffer constructor decodes immediately. Each response field has its own Has property, so a
 * missing time reads as 0 but can still be detected.
 */
namespace SprotoType {
    using Sproto;

public class System_Heart
{
    public System_Heart() {
    }

    public class request : SprotoTypeBase
    {
        /// <summary>
        /// One tag, tag 0.
        /// </summary>
        static int max_field_count = 1;
        public request () : base(max_field_count) {}
        public request (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    // Only tag 0 is known. Any other tag goes to read_unknow_data.
                    case 0: clientTime = deserialize.read_integer(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    // clientTime is sent only if it was assigned. A fresh request encodes no
                    // fields.
                    if (has_field.has_field(0)) { serialize.write_integer(clientTime, 0); }
                    return serialize.close();
                }

        // ------ define fields

                private long _clientTime;
                public long clientTime {
                    get { return _clientTime;}
                    set { 
                        has_field.set_field(0, true);
                        _clientTime = value;
                    }
                }
                public bool HasClientTime {
                    get { return has_field.has_field(0); }
                }
        }

    public class response : SprotoTypeBase
    {
        /// <summary>
        /// Three tags, 0 to 2, all integers.
        /// </summary>
        static int max_field_count = 3;
        public response () : base(max_field_count) {}
        public response (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    case 0: clientTime = deserialize.read_integer(); break;
                    case 1: serverTime = deserialize.read_integer(); break;
                    // MD5Version is an integer at tag 2, read like the other two.
                    case 2: MD5Version = deserialize.read_integer(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    // Opens the stream, writes each marked integer in tag order, then returns
                    // close's result.
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_integer(clientTime, 0); }
                    if (has_field.has_field(1)) { serialize.write_integer(serverTime, 1); }
                    if (has_field.has_field(2)) { serialize.write_integer(MD5Version, 2); }
                    return serialize.close();
                }

        // ------ define fields

                        private long _clientTime;
                        public long clientTime {
                            get { return _clientTime;}
                            set { 
                                // Marks tag 0 present on assignment, independent of the request
                                // object's own bit.
                                has_field.set_field(0, true);
                                _clientTime = value;
                            }
                        }
                        public bool HasClientTime {
                            get { return has_field.has_field(0); }
                        }
                        private long _serverTime;
                        public long serverTime {
                            get { return _serverTime;}
                            set { 
                                has_field.set_field(1, true);
                                _serverTime = value;
                            }
                        }
                        /// <summary>
                        /// Lets a caller tell an absent serverTime from a real 0 before using it.
                        /// </summary>
                        public bool HasServerTime {
                            get { return has_field.has_field(1); }
                        }
                        private long _MD5Version;
                        public long MD5Version {
                            get { return _MD5Version;}
                            set { 
                                has_field.set_field(2, true);
                                _MD5Version = value;
                            }
                        }
                        public bool HasMD5Version {
                            get { return has_field.has_field(2); }
                        }
                }

}
}
