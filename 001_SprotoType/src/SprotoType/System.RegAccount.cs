/*
 * Defines System_RegAccount's request, four optional strings at tags 0 to 3, and its response, one
 * long at tag 0, as SprotoTypeBase messages. Setting a property flags its tag in has_field. encode
 * writes only flagged tags, in ascending order, between serialize.open and close, and returns
 * close's value. The byte[] constructor decodes at once, reading tags until read_tag yields -1 and
 * skipping tags it does not know.
 */
using Sproto;

namespace SprotoType
{
    public class System_RegAccount
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Four tags, 0 to 3; every request field is a string.
            /// </summary>
            private static int max_field_count = 4;
    
            private string _pcId;
                
            public string pcId {
                get { return _pcId;}
                set { this.has_field.set_field(0, true); _pcId = value; }
            }
            public  bool HasPcId{ 
            get { return this.has_field.has_field(0); }
            }
    
            private string _phone;
                
            public string phone {
                // Setting phone flags tag 1 even when the value is null or empty.
                get { return _phone;}
                set { this.has_field.set_field(1, true); _phone = value; }
            }
            public  bool HasPhone{ 
            get { return this.has_field.has_field(1); }
            }
    
            private string _cdKey;
                
            public string cdKey {
                get { return _cdKey;}
                set { this.has_field.set_field(2, true); _cdKey = value; }
            }
            public  bool HasCdKey{ 
            get { return this.has_field.has_field(2); }
            }
    
            private string _passWord;
                
            public string passWord {
                get { return _passWord;}
                set { this.has_field.set_field(3, true); _passWord = value; }
            }
            public  bool HasPassWord{ 
            get { return this.has_field.has_field(3); }
            }
    
            public request() : base(max_field_count) { }
    
            /// <summary>
            /// Fills the request from the buffer before returning.
            /// </summary>
            public request(byte[] buffer): base(max_field_count, buffer) 
            {
                decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // Strings whose tags are not in the buffer stay null, and their HasX flags stay
                // false.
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
                        this.cdKey = this.deserialize.read_string();
                        continue;
                    case 3:
                        this.passWord = this.deserialize.read_string();
                        continue;
                    default:
                        this.deserialize.read_unknow_data();
                        continue;
                    }
                }
            }
            /// <summary>
            /// Example: with pcId and passWord set, only tags 0 and 3 are written.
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
                    this.serialize.write_string(cdKey, 2);
                }
                if (has_field.has_field(3)) {
                    this.serialize.write_string(passWord, 3);
                }
                return this.serialize.close();
            }           
        }
    	public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// One tag, 0.
            /// </summary>
            private static int max_field_count = 1;
    
            private long _result;
                
            /// <summary>
            /// result reads 0 when unset; check HasResult to know whether the sender set it.
            /// </summary>
            public long result {
                get { return _result;}
                set { this.has_field.set_field(0, true); _result = value; }
            }
            public  bool HasResult{ 
            get { return this.has_field.has_field(0); }
            }
    
            public response() : base(max_field_count) { }
    
            public response(byte[] buffer): base(max_field_count, buffer) 
            {
                decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // Only tag 0 is known; any other tag is skipped.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                    case 0:
                        this.result = this.deserialize.read_integer();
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
                    // An unset result is left out, so the receiver's HasResult stays false.
                    this.serialize.write_integer(result, 0);
                }
                return this.serialize.close();
            }           
        }
    }
}
