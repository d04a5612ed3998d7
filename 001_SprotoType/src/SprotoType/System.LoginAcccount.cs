/*
 * Defines the request and response messages nested under System_LoginAcccount, each a
 * SprotoTypeBase subclass whose fields are optional and keyed by numeric tags. Every property
 * setter records its tag in the inherited has_field set. encode walks the tags in ascending order
 * and writes only the flagged ones through the inherited serializer, between open and close. The
 * byte[] constructors hand the buffer to the base and decode at once, reading tag after tag until
 * read_tag gives -1. Because decode assigns through the setters, a decoded message reports the
 * same HasX flags and re-encodes the same known fields; no member here clears a flag once it is
 * set.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
    public class System_LoginAcccount
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Passed to the base constructor as the size of the presence set, and equal to the six
            /// tags 0 to 5 used below. Adding a field means raising this together with a new setter
            /// tag, decode case and encode branch.
            /// </summary>
            private static int max_field_count = 6;
    
            private string _pcId;
                
            public string pcId {
                get { return _pcId;}
                // The flag is set whatever the value, even null, so presence depends on assignment
                // and not on content. Tag 0 here must match case 0 in decode and the tag argument
                // in encode.
                set { this.has_field.set_field(0, true); _pcId = value; }
            }
            /// <summary>
            /// Tells an unset field from an assigned one. An unset string reads null, but encode
            /// consults this flag, not the value.
            /// </summary>
            public  bool HasPcId{ 
            get { return this.has_field.has_field(0); }
            }
    
            private string _cdKey;
                
            public string cdKey {
                get { return _cdKey;}
                set { this.has_field.set_field(1, true); _cdKey = value; }
            }
            public  bool HasCdKey{ 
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
                set { this.has_field.set_field(4, true); _language = value; }
            }
            public  bool HasLanguage{ 
            get { return this.has_field.has_field(4); }
            }
    
            private bool _isVisitorLogin;
                
            /// <summary>
            /// An unset bool reads false, the same as an assigned false, but only the assigned one
            /// sets tag 5 and gets sent.
            /// </summary>
            public bool isVisitorLogin {
                get { return _isVisitorLogin;}
                set { this.has_field.set_field(5, true); _isVisitorLogin = value; }
            }
            public  bool HasIsVisitorLogin{ 
            get { return this.has_field.has_field(5); }
            }
    
            /// <summary>
            /// Builds an empty request for sending; no flags are set until properties are assigned.
            /// </summary>
            public request() : base(max_field_count) { }
    
            /// <summary>
            /// Decoding happens inside the constructor, so the object is already filled on return.
            /// The base receives the buffer before decode reads from it.
            /// </summary>
            public request(byte[] buffer): base(max_field_count, buffer) 
            {
                decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // The loop ends only when read_tag returns -1. Each branch consumes one value, so
                // the next read_tag lands on the following field.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                    case 0:
                        this.pcId = this.deserialize.read_string();
                        continue;
                    case 1:
                        this.cdKey = this.deserialize.read_string();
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
                    case 5:
                        this.isVisitorLogin = this.deserialize.read_boolean();
                        continue;
                    default:
                        // A tag not listed above, such as 7, has its value skipped instead of
                        // stopping the decode, which keeps the reader aligned.
                        this.deserialize.read_unknow_data();
                        continue;
                    }
                }
            }
            /// <summary>
            /// Example: with only pcId and language assigned, the flags are {0, 4}, so tags 0 and 4
            /// are written and tags 1 to 3 and 5 are left out. With nothing assigned, only open and
            /// close run.
            /// </summary>
            public override int encode(SprotoStream stream) 
            {
                // open must come first so the serializer targets this stream before any write. The
                // int from close is passed straight back to the caller.
                this.serialize.open(stream);
                
                if (has_field.has_field(0)) {
                    this.serialize.write_string(pcId, 0);
                }
                if (has_field.has_field(1)) {
                    this.serialize.write_string(cdKey, 1);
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
                if (has_field.has_field(5)) {
                    this.serialize.write_boolean(isVisitorLogin, 5);
                }
                return this.serialize.close();
            }           
        }
    	public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Four tags, 0 to 3, matching the fields below.
            /// </summary>
            private static int max_field_count = 4;
    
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
                        // read_obj_list yields the whole list at once; it replaces any earlier
                        // list and sets tag 1 present.
                        this.areaList = this.deserialize.read_obj_list<NewAreaList>();
                        continue;
                    case 2:
                        this.subid = this.deserialize.read_integer();
                        continue;
                    case 3:
                        this.uid = this.deserialize.read_integer();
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
                    // The whole list is written under tag 1 through write_obj. An assigned null
                    // list still has its flag set and is passed along.
                    this.serialize.write_obj<NewAreaList>(areaList, 1);
                }
                if (has_field.has_field(2)) {
                    this.serialize.write_integer(subid, 2);
                }
                if (has_field.has_field(3)) {
                    this.serialize.write_integer(uid, 3);
                }
                return this.serialize.close();
            }           
        }
    }
}
