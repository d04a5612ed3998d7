/*
 * Holds the request and response messages of the System_LoginAuth exchange as SprotoTypeBase
 * subclasses. The request carries one string at tag 0, and the response carries a long and two
 * strings at tags 0 to 2. Setters mark tags in has_field, and encode writes only marked tags, in
 * ascending order, between serialize.open and close. The byte[] constructors decode immediately,
 * looping over read_tag until it returns -1 and skipping unknown tags.
 */
using Sproto;

namespace SprotoType
{
    public class System_LoginAuth
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// With a single tag, the presence set only covers tag 0.
            /// </summary>
            private static int max_field_count = 1;
    
            private string _state;
                
            public string state {
                get { return _state;}
                // Assignment marks tag 0 even for null or an empty string.
                set { this.has_field.set_field(0, true); _state = value; }
            }
            public  bool HasState{ 
            get { return this.has_field.has_field(0); }
            }
    
            public request() : base(max_field_count) { }
    
            /// <summary>
            /// The request is filled by decode before the constructor returns.
            /// </summary>
            public request(byte[] buffer): base(max_field_count, buffer) 
            {
                decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // If read_tag returns -1 on the first call, no setter runs, so state stays null
                // and HasState stays false.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                    case 0:
                        this.state = this.deserialize.read_string();
                        continue;
                    default:
                        // Unknown tags are skipped, so extra fields from the other side don't stop
                        // decoding.
                        this.deserialize.read_unknow_data();
                        continue;
                    }
                }
            }
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);
                
                // An unassigned state is omitted rather than written.
                if (has_field.has_field(0)) {
                    this.serialize.write_string(state, 0);
                }
                return this.serialize.close();
            }           
        }
    	public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Three tags, 0 to 2.
            /// </summary>
            private static int max_field_count = 3;
    
            private long _loginType;
                
            public long loginType {
                get { return _loginType;}
                // loginType reads 0 when unset; HasLoginType tells that apart from an assigned 0.
                set { this.has_field.set_field(0, true); _loginType = value; }
            }
            public  bool HasLoginType{ 
            get { return this.has_field.has_field(0); }
            }
    
            private string _nickName;
                
            public string nickName {
                get { return _nickName;}
                set { this.has_field.set_field(1, true); _nickName = value; }
            }
            public  bool HasNickName{ 
            get { return this.has_field.has_field(1); }
            }
    
            private string _openId;
                
            public string openId {
                get { return _openId;}
                set { this.has_field.set_field(2, true); _openId = value; }
            }
            public  bool HasOpenId{ 
            get { return this.has_field.has_field(2); }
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
                        this.loginType = this.deserialize.read_integer();
                        continue;
                    case 1:
                        this.nickName = this.deserialize.read_string();
                        continue;
                    case 2:
                        this.openId = this.deserialize.read_string();
                        continue;
                    default:
                        this.deserialize.read_unknow_data();
                        continue;
                    }
                }
            }
            /// <summary>
            /// Example: with nickName and openId set but not loginType, only tags 1 and 2 are
            /// written, in that order.
            /// </summary>
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);
                
                if (has_field.has_field(0)) {
                    this.serialize.write_integer(loginType, 0);
                }
                if (has_field.has_field(1)) {
                    this.serialize.write_string(nickName, 1);
                }
                if (has_field.has_field(2)) {
                    this.serialize.write_string(openId, 2);
                }
                return this.serialize.close();
            }           
        }
    }
}
