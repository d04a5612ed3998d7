/*
 * Carries the request and response of the System_LoginPhone exchange. The request has four strings
 * and one long at tags 0 to 4; the response has four longs, a NewAreaList list and a string at
 * tags 0 to 5. Each setter flags its tag in the inherited has_field, and encode emits the flagged
 * tags in ascending order between serialize.open and close. The byte[] constructor decodes on the
 * spot by reading tags until -1. Each field's tag appears three times, in the setter, in decode's
 * switch and in encode, and all three must agree for a message to survive a round trip.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
    public class System_LoginPhone
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Five tags, 0 to 4. A new field needs this raised along with its setter tag, decode
            /// case and encode branch.
            /// </summary>
            private static int max_field_count = 5;
    
            private string _pcId;
                
            public string pcId {
                get { return _pcId;}
                // Marks tag 0 present on any assignment, including null.
                set { this.has_field.set_field(0, true); _pcId = value; }
            }
            public  bool HasPcId{ 
            get { return this.has_field.has_field(0); }
            }
    
            private string _phone;
                
            public string phone {
                get { return _phone;}
                set { this.has_field.set_field(1, true); _phone = value; }
            }
            public  bool HasPhone{ 
            get { return this.has_field.has_field(1); }
            }
    
            private string _passWord;
                
            public string passWord {
                get { return _passWord;}
                set { this.has_field.set_field(2, true); _passWord = value; }
            }
            public  bool HasPassWord{ 
            get { return this.has_field.has_field(2); }
            }
    
            private string _clientVer;
                
            public string clientVer {
                get { return _clientVer;}
                set { this.has_field.set_field(3, true); _clientVer = value; }
            }
            public  bool HasClientVer{ 
            get { return this.has_field.has_field(3); }
            }
    
            private long _language;
                
            public long language {
                get { return _language;}
                // An unset language reads 0 and is not sent, while an assigned 0 is sent.
                set { this.has_field.set_field(4, true); _language = value; }
            }
            public  bool HasLanguage{ 
            get { return this.has_field.has_field(4); }
            }
    
            public request() : base(max_field_count) { }
    
            /// <summary>
            /// Runs decode straight after the base has the buffer, so the object is complete on
            /// return.
            /// </summary>
            public request(byte[] buffer): base(max_field_count, buffer) 
            {
                decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // Each case must read with the same kind of call encode used for that tag; for
                // example, tag 4 uses read_integer to match write_integer.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                    case 0:
                        this.pcId = this.deserialize.read_string();
                        continue;
                    case 1:
                        this.phone = this.deserialize.read_string();
                        continue;
                    case 2:
                        this.passWord = this.deserialize.read_string();
                        continue;
                    case 3:
                        this.clientVer = this.deserialize.read_string();
                        continue;
                    case 4:
                        this.language = this.deserialize.read_integer();
                        continue;
                    default:
                        // Unrecognised tags are skipped, so a sender with more fields can still be
                        // read.
                        this.deserialize.read_unknow_data();
                        continue;
                    }
                }
            }
            /// <summary>
            /// Example: with phone, passWord and clientVer set, tags 1, 2 and 3 are written and
            /// tags 0 and 4 are skipped.
            /// </summary>
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);
                
                if (has_field.has_field(0)) {
                    this.serialize.write_string(pcId, 0);
                }
                if (has_field.has_field(1)) {
                    this.serialize.write_string(phone, 1);
                }
                if (has_field.has_field(2)) {
                    this.serialize.write_string(passWord, 2);
                }
                if (has_field.has_field(3)) {
                    this.serialize.write_string(clientVer, 3);
                }
                if (has_field.has_field(4)) {
                    this.serialize.write_integer(language, 4);
                }
                return this.serialize.close();
            }           
        }
    	public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Six tags, 0 to 5, matching the response fields.
            /// </summary>
            private static int max_field_count = 6;
    
            private long _result;
                
            public long result {
                get { return _result;}
                set { this.has_field.set_field(0, true); _result = value; }
            }
            public  bool HasResult{ 
            get { return this.has_field.has_field(0); }
            }
    
            private List<NewAreaList> _areaList;
                
            public List<NewAreaList> areaList {
                get { return _areaList;}
                set { this.has_field.set_field(1, true); _areaList = value; }
            }
            public  bool HasAreaList{ 
            get { return this.has_field.has_field(1); }
            }
    
            private long _subid;
                
            public long subid {
                get { return _subid;}
                set { this.has_field.set_field(2, true); _subid = value; }
            }
            public  bool HasSubid{ 
            get { return this.has_field.has_field(2); }
            }
    
            private long _uid;
                
            public long uid {
                get { return _uid;}
                set { this.has_field.set_field(3, true); _uid = value; }
            }
            public  bool HasUid{ 
            get { return this.has_field.has_field(3); }
            }
    
            private long _phoneCodeTime;
                
            public long phoneCodeTime {
                get { return _phoneCodeTime;}
                // Only flagged values are sent, so if phoneCodeTime is unset the receiver decodes
                // HasPhoneCodeTime as false and the value as its default 0.
                set { this.has_field.set_field(4, true); _phoneCodeTime = value; }
            }
            public  bool HasPhoneCodeTime{ 
            get { return this.has_field.has_field(4); }
            }
    
            private string _passWord;
                
            public string passWord {
                get { return _passWord;}
                // This passWord is tag 5 of the response, separate from tag 2 of the request.
                set { this.has_field.set_field(5, true); _passWord = value; }
            }
            public  bool HasPassWord{ 
            get { return this.has_field.has_field(5); }
            }
    
            public response() : base(max_field_count) { }
    
            public response(byte[] buffer): base(max_field_count, buffer) 
            {
                decode();
            }
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                    case 0:
                        this.result = this.deserialize.read_integer();
                        continue;
                    case 1:
                        // read_obj_list builds the NewAreaList list, and the setter flags tag 1.
                        this.areaList = this.deserialize.read_obj_list<NewAreaList>();
                        continue;
                    case 2:
                        this.subid = this.deserialize.read_integer();
                        continue;
                    case 3:
                        this.uid = this.deserialize.read_integer();
                        continue;
                    case 4:
                        this.phoneCodeTime = this.deserialize.read_integer();
                        continue;
                    case 5:
                        this.passWord = this.deserialize.read_string();
                        continue;
                    default:
                        this.deserialize.read_unknow_data();
                        continue;
                    }
                }
            }
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);
                
                if (has_field.has_field(0)) {
                    this.serialize.write_integer(result, 0);
                }
                if (has_field.has_field(1)) {
                    // The list goes out as one field under tag 1 and is read back by read_obj_list
                    // in decode.
                    this.serialize.write_obj<NewAreaList>(areaList, 1);
                }
                if (has_field.has_field(2)) {
                    this.serialize.write_integer(subid, 2);
                }
                if (has_field.has_field(3)) {
                    this.serialize.write_integer(uid, 3);
                }
                if (has_field.has_field(4)) {
                    this.serialize.write_integer(phoneCodeTime, 4);
                }
                if (has_field.has_field(5)) {
                    this.serialize.write_string(passWord, 5);
                }
                // Returns close's result once all flagged fields are written.
                return this.serialize.close();
            }           
        }
    }
}
