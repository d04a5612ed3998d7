/*
 * Defines the request for a login phone code and its response. The request sends a phone, a pcId,
 * a client version string and a language integer. The response returns cooldown and timing
 * integers, a result, an area list, a uid and a passWord string. Encode writes only fields whose
 * presence bit the setters or decode have marked, in ascending tag order. decode walks tags until
 * -1 and skips unknown ones. Unlike most responses here, result sits at tag 1 and coolTime at tag
 * 0.
 */
namespace SprotoType {
    using Sproto;
    using System.Collections.Generic;

public class System_GetLoginPhoneCode
{
    public System_GetLoginPhoneCode() {
    }

    public class request : SprotoTypeBase
    {
        /// <summary>
        /// Four tags, 0 through 3.
        /// </summary>
        static int max_field_count = 4;
        public request () : base(max_field_count) {}
        /// <summary>
        /// Decoding happens during construction from the given bytes.
        /// </summary>
        public request (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    case 0: phone = deserialize.read_string(); break;
                    case 1: pcId = deserialize.read_string(); break;
                    case 2: clientVer = deserialize.read_string(); break;
                    // language is the only integer in the request. The other three tags are
                    // strings.
                    case 3: language = deserialize.read_integer(); break;
                    // Unknown tags are skipped so the remaining known tags still decode.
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
                    // Tag 3 is written as an integer to match read_integer in decode.
                    if (has_field.has_field(3)) { serialize.write_integer(language, 3); }
                    return serialize.close();
                }

        // ------ define fields

                        private string _phone;
                        public string phone {
                            get { return _phone;}
                            set { 
                                // Setting phone marks tag 0 present, so encode will include it
                                // even if the value is null.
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
                        private long _language;
                        public long language {
                            get { return _language;}
                            set { 
                                has_field.set_field(3, true);
                                _language = value;
                            }
                        }
                        public bool HasLanguage {
                            get { return has_field.has_field(3); }
                        }
                }

    public class response : SprotoTypeBase
    {
        /// <summary>
        /// Six tags, 0 through 5, which must match the cases in decode.
        /// </summary>
        static int max_field_count = 6;
        public response () : base(max_field_count) {}
        public response (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    // Tag 0 is coolTime, not result. Code written against other responses must not
                    // assume result is at tag 0.
                    case 0: coolTime = deserialize.read_integer(); break;
                    case 1: result = deserialize.read_integer(); break;
                    // The NewAreaList list is decoded as a whole and stored through the setter.
                    case 2: areaList = deserialize.read_obj_list<NewAreaList>(); break;
                    case 3: uid = deserialize.read_integer(); break;
                    case 4: phoneCodeTime = deserialize.read_integer(); break;
                    // The only string in the response, at tag 5.
                    case 5: passWord = deserialize.read_string(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_integer(coolTime, 0); }
                    if (has_field.has_field(1)) { serialize.write_integer(result, 1); }
                    // The list is written with write_obj<NewAreaList>, the encode side of
                    // read_obj_list.
                    if (has_field.has_field(2)) { serialize.write_obj<NewAreaList>(areaList, 2); }
                    if (has_field.has_field(3)) { serialize.write_integer(uid, 3); }
                    if (has_field.has_field(4)) { serialize.write_integer(phoneCodeTime, 4); }
                    if (has_field.has_field(5)) { serialize.write_string(passWord, 5); }
                    // close's return value becomes the result of encode.
                    return serialize.close();
                }

        // ------ define fields

                        private long _coolTime;
                        public long coolTime {
                            get { return _coolTime;}
                            set { 
                                has_field.set_field(0, true);
                                // Any assignment marks tag 0 present, so assigning 0 still sends a
                                // 0.
                                _coolTime = value;
                            }
                        }
                        public bool HasCoolTime {
                            get { return has_field.has_field(0); }
                        }
                        private long _result;
                        public long result {
                            get { return _result;}
                            set { 
                                has_field.set_field(1, true);
                                _result = value;
                            }
                        }
                        /// <summary>
                        /// result's presence bit is index 1 here, matching its tag.
                        /// </summary>
                        public bool HasResult {
                            get { return has_field.has_field(1); }
                        }
                        private List<NewAreaList> _areaList;
                        public List<NewAreaList> areaList {
                            get { return _areaList;}
                            set { 
                                has_field.set_field(2, true);
                                // The list is stored by reference, so the caller's later edits to
                                // it affect what encode writes.
                                _areaList = value;
                            }
                        }
                        public bool HasAreaList {
                            get { return has_field.has_field(2); }
                        }
                        private long _uid;
                        public long uid {
                            get { return _uid;}
                            set { 
                                has_field.set_field(3, true);
                                _uid = value;
                            }
                        }
                        public bool HasUid {
                            get { return has_field.has_field(3); }
                        }
                        private long _phoneCodeTime;
                        public long phoneCodeTime {
                            get { return _phoneCodeTime;}
                            set { 
                                has_field.set_field(4, true);
                                _phoneCodeTime = value;
                            }
                        }
                        public bool HasPhoneCodeTime {
                            // False unless tag 4 was decoded or assigned. phoneCodeTime then reads
                            // 0.
                            get { return has_field.has_field(4); }
                        }
                        private string _passWord;
                        public string passWord {
                            get { return _passWord;}
                            set { 
                                has_field.set_field(5, true);
                                _passWord = value;
                            }
                        }
                        public bool HasPassWord {
                            get { return has_field.has_field(5); }
                        }
                }

}
}
