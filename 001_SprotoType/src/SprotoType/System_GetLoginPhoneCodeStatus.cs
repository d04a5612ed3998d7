/*
 * Defines a status query for the login phone code. The request carries the same three string tags
 * as the code request (phone, pcId, clientVer) but has no language field. The response returns
 * result, coolTime, phoneCodeTime and passWord. Setters mark per-tag presence bits, encode sends
 * only marked tags, and the buffer constructor decodes on construction. The response puts result
 * at tag 0 and coolTime at tag 1, the reverse of the code response, so the two types' tags cannot
 * be swapped.
 */
namespace SprotoType {
    using Sproto;

public class System_GetLoginPhoneCodeStatus
{
    public System_GetLoginPhoneCodeStatus() {
    }

    public class request : SprotoTypeBase
    {
        /// <summary>
        /// Three tags, 0 to 2, all strings.
        /// </summary>
        static int max_field_count = 3;
        public request () : base(max_field_count) {}
        /// <summary>
        /// decode is called once, right after the base constructor receives the bytes.
        /// </summary>
        public request (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            // Continues until read_tag gives -1. A repeated tag overwrites the value read before
            // it.
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    case 0: phone = deserialize.read_string(); break;
                    case 1: pcId = deserialize.read_string(); break;
                    case 2: clientVer = deserialize.read_string(); break;
                    // A sender that adds a language tag like the code request's would land here
                    // and be skipped.
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_string(phone, 0); }
                    if (has_field.has_field(1)) { serialize.write_string(pcId, 1); }
                    if (has_field.has_field(2)) { serialize.write_string(clientVer, 2); }
                    // Only marked fields were written before close, so an empty request encodes no
                    // fields at all.
                    return serialize.close();
                }

        // ------ define fields

                        private string _phone;
                        public string phone {
                            get { return _phone;}
                            set { 
                                // Marks tag 0 present. The only way to clear it in the shown code
                                // is to create a new instance.
                                has_field.set_field(0, true);
                                _phone = value;
                            }
                        }
                        public bool HasPhone {
                            get { return has_field.has_field(0); }
                        }
                        private string _pcId;
                        public string pcId {
                            get { return _pcId;}
                            set { 
                                has_field.set_field(1, true);
                                _pcId = value;
                            }
                        }
                        public bool HasPcId {
                            get { return has_field.has_field(1); }
                        }
                        private string _clientVer;
                        public string clientVer {
                            get { return _clientVer;}
                            set { 
                                has_field.set_field(2, true);
                                _clientVer = value;
                            }
                        }
                        public bool HasClientVer {
                            get { return has_field.has_field(2); }
                        }
                }

    public class response : SprotoTypeBase
    {
        /// <summary>
        /// Four tags, 0 to 3.
        /// </summary>
        static int max_field_count = 4;
        public response () : base(max_field_count) {}
        public response (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    // result is tag 0 here, while GetLoginPhoneCode's response puts it at tag 1.
                    case 0: result = deserialize.read_integer(); break;
                    case 1: coolTime = deserialize.read_integer(); break;
                    case 2: phoneCodeTime = deserialize.read_integer(); break;
                    // passWord is read as a string at tag 3. The other three tags are integers.
                    case 3: passWord = deserialize.read_string(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_integer(result, 0); }
                    if (has_field.has_field(1)) { serialize.write_integer(coolTime, 1); }
                    if (has_field.has_field(2)) { serialize.write_integer(phoneCodeTime, 2); }
                    // Tag 3 is written as a string, matching read_string in decode.
                    if (has_field.has_field(3)) { serialize.write_string(passWord, 3); }
                    return serialize.close();
                }

        // ------ define fields

                        private long _result;
                        public long result {
                            get { return _result;}
                            set { 
                                // Assigning result marks tag 0 present, so encode sends it even
                                // when it is 0.
                                has_field.set_field(0, true);
                                _result = value;
                            }
                        }
                        public bool HasResult {
                            get { return has_field.has_field(0); }
                        }
                        private long _coolTime;
                        public long coolTime {
                            get { return _coolTime;}
                            set { 
                                has_field.set_field(1, true);
                                _coolTime = value;
                            }
                        }
                        /// <summary>
                        /// A missing coolTime reads as 0, so check this before treating 0 as a real
                        /// value.
                        /// </summary>
                        public bool HasCoolTime {
                            get { return has_field.has_field(1); }
                        }
                        private long _phoneCodeTime;
                        public long phoneCodeTime {
                            get { return _phoneCodeTime;}
                            set { 
                                has_field.set_field(2, true);
                                _phoneCodeTime = value;
                            }
                        }
                        public bool HasPhoneCodeTime {
                            get { return has_field.has_field(2); }
                        }
                        private string _passWord;
                        public string passWord {
                            get { return _passWord;}
                            set { 
                                has_field.set_field(3, true);
                                // The passWord string is stored exactly as given, with no
                                // transformation here.
                                _passWord = value;
                            }
                        }
                        public bool HasPassWord {
                            get { return has_field.has_field(3); }
                        }
                }

}
}
