/*
 * Defines the wire messages for a password change: a request carrying five optional strings and a
 * response carrying one integer result. Each nested class pairs a tag-driven decode with an encode
 * that writes only the fields marked present. Every property setter flips the presence bit for its
 * tag, and the Has properties read that same bit. So the bit set is the state that encode, decode
 * and callers share. To send, build an empty instance, assign properties, then call encode. To
 * receive, pass the bytes to the buffer constructor, which decodes at once.
 */
namespace SprotoType {
    using Sproto;

/// <summary>
/// Only groups the request and response types. Its constructor does nothing, and no state lives at
/// this level.
/// </summary>
public class System_ChangePassword
{
    public System_ChangePassword() {
    }

    public class request : SprotoTypeBase
    {
        /// <summary>
        /// Five matches tags 0 through 4 below. A new field needs this count raised along with a
        /// new decode case, encode line and property.
        /// </summary>
        static int max_field_count = 5;
        public request () : base(max_field_count) {}
        /// <summary>
        /// decode runs after the base constructor has taken the buffer, so all properties are
        /// filled once construction returns.
        /// </summary>
        public request (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            // Reads tags until read_tag yields -1. If a tag repeats, the later value overwrites
            // the earlier one through the setter.
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    case 0: pcId = deserialize.read_string(); break;
                    case 1: phone = deserialize.read_string(); break;
                    case 2: cdKey = deserialize.read_string(); break;
                    case 3: oldPassWord = deserialize.read_string(); break;
                    case 4: newPassWord = deserialize.read_string(); break;
                    // A tag with no case is consumed here so the loop can move to the next tag
                    // rather than misreading its bytes.
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    // Each write is guarded by its presence bit, so an unassigned field sends
                    // nothing. Writes go in ascending tag order, the same numbering decode uses.
                    if (has_field.has_field(0)) { serialize.write_string(pcId, 0); }
                    if (has_field.has_field(1)) { serialize.write_string(phone, 1); }
                    if (has_field.has_field(2)) { serialize.write_string(cdKey, 2); }
                    if (has_field.has_field(3)) { serialize.write_string(oldPassWord, 3); }
                    if (has_field.has_field(4)) { serialize.write_string(newPassWord, 4); }
                    // The int returned is whatever close reports, and encode passes it through
                    // unchanged.
                    return serialize.close();
                }

        // ------ define fields

                        private string _pcId;
                        public string pcId {
                            get { return _pcId;}
                            set { 
                                // Any assignment marks the field present, even null. No shown
                                // member clears the bit again.
                                has_field.set_field(0, true);
                                _pcId = value;
                            }
                        }
                        /// <summary>
                        /// This is the only way to tell an absent pcId from one that was sent,
                        /// because the getter alone returns null in both cases.
                        /// </summary>
                        public bool HasPcId {
                            get { return has_field.has_field(0); }
                        }
                        private string _phone;
                        public string phone {
                            get { return _phone;}
                            set { 
                                has_field.set_field(1, true);
                                _phone = value;
                            }
                        }
                        public bool HasPhone {
                            get { return has_field.has_field(1); }
                        }
                        private string _cdKey;
                        public string cdKey {
                            get { return _cdKey;}
                            set { 
                                has_field.set_field(2, true);
                                _cdKey = value;
                            }
                        }
                        public bool HasCdKey {
                            get { return has_field.has_field(2); }
                        }
                        private string _oldPassWord;
                        public string oldPassWord {
                            get { return _oldPassWord;}
                            set { 
                                has_field.set_field(3, true);
                                _oldPassWord = value;
                            }
                        }
                        public bool HasOldPassWord {
                            get { return has_field.has_field(3); }
                        }
                        private string _newPassWord;
                        public string newPassWord {
                            get { return _newPassWord;}
                            set { 
                                has_field.set_field(4, true);
                                _newPassWord = value;
                            }
                        }
                        public bool HasNewPassWord {
                            get { return has_field.has_field(4); }
                        }
                }

    /// <summary>
    /// The response holds a single integer field at tag 0.
    /// </summary>
    public class response : SprotoTypeBase
    {
        static int max_field_count = 1;
        public response () : base(max_field_count) {}
        public response (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    // Integers are read into a long. If tag 0 is absent, result stays 0 with
                    // HasResult false.
                    case 0: result = deserialize.read_integer(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_integer(result, 0); }
                    return serialize.close();
                }

        // ------ define fields

                private long _result;
                public long result {
                    get { return _result;}
                    set { 
                        has_field.set_field(0, true);
                        _result = value;
                    }
                }
                /// <summary>
                /// Separates a received result of 0 from no result at all, since both leave result
                /// at 0.
                /// </summary>
                public bool HasResult {
                    get { return has_field.has_field(0); }
                }
        }

}
}
