/*
 * Defines the request/response pair for an RPC whose request carries one string, cdkeyStr (tag 0),
 * and whose response carries one boolean, isOK (tag 0). Both classes mark a field present in
 * has_field when its setter runs and write only present fields in encode. Their second constructor
 * decodes from a byte buffer by reading tags until read_tag returns -1.
 */
namespace SprotoType
{
    using Sproto;

    public class NewRole_RechargeCard
    {
        public class request : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 1;
			
            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
					case 0:
					{
						// The string is read and assigned through the setter, so HasCdkeyStr
						// becomes true for any decoded message that includes tag 0.
						cdkeyStr = this.deserialize.read_string();
						break;							
					}
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                // A request whose cdkeyStr was never assigned is sent with no fields at all.
                // Assigning the property, whatever the value, is what causes tag 0 to be written.
                if (has_field.has_field(0))
                {
                    this.serialize.write_string(cdkeyStr,0);
                }
                return this.serialize.close();
            }

            /// <summary>
            /// Stays null until assigned or decoded; until then the getter returns null and
            /// HasCdkeyStr is false.
            /// </summary>
            private string _cdkeyStr;
            public string cdkeyStr
            {
                get{ return _cdkeyStr; }
                set 
                { 
                    _cdkeyStr = value;
                    this.has_field.set_field(0,true);
                }
            }
            public bool HasCdkeyStr
            {
                get 
                { 
                    return this.has_field.has_field(0); 
                }
            }
        }


        public class response : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 1;
			
            public response() : base(max_field_count)
            {
            }

            /// <summary>
            /// Builds the response straight from received bytes; a buffer without tag 0 leaves isOK
            /// false and HasIsOK false.
            /// </summary>
            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
					case 0:
					{
						isOK = this.deserialize.read_boolean();
						break;							
					}
                        // Unknown tags are consumed and ignored, leaving isOK unset if tag 0 never
                        // appears.
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (has_field.has_field(0))
                {
                    this.serialize.write_boolean(isOK,0);
                }
                return this.serialize.close();
            }

            private bool _isOK;
            public bool isOK
            {
                get{ return _isOK; }
                set 
                { 
                    _isOK = value;
                    this.has_field.set_field(0,true);
                }
            }
            public bool HasIsOK
            {
                get 
                { 
                    return this.has_field.has_field(0); 
                }
            }
        }
    }
}
