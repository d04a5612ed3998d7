/*
 * Defines an empty request and a response carrying a boolean isOK (tag 0) and an integer
 * canCreateNum (tag 1). Setters mark each field present in has_field, and encode writes the
 * present fields in tag order. Decode assigns through the same setters until read_tag returns -1.
 */
namespace SprotoType
{
    using Sproto;

    public class NewRole_UnlockCreateRoleNum
    {
        public class request : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 0;
			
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
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }


        public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Two fields, matching tags 0 and 1 in decode and encode and the has_field indices
            /// used by the setters.
            /// </summary>
            private static int max_field_count = 2;
			
            public response() : base(max_field_count)
            {
            }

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
					case 1:
					{
						// Read as a long. If tag 1 is absent, canCreateNum stays 0 and
						// HasCanCreateNum stays false, which lets a caller tell a sent zero from a
						// missing value.
						canCreateNum = this.deserialize.read_integer();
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
                // The two fields are independent. With isOK = true and canCreateNum unset, only
                // tag 0 is written; with both set, tag 0 comes before tag 1.
                if (has_field.has_field(0))
                {
                    this.serialize.write_boolean(isOK,0);
                }
                if (has_field.has_field(1))
                {
                    this.serialize.write_integer(canCreateNum,1);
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
            /// <summary>
            /// Presence index 1 in this setter must match tag 1 in decode and encode; changing one
            /// without the others would report the wrong Has flag or write under the wrong tag.
            /// </summary>
            private long _canCreateNum;
            public long canCreateNum
            {
                get{ return _canCreateNum; }
                set 
                { 
                    _canCreateNum = value;
                    this.has_field.set_field(1,true);
                }
            }
            public bool HasCanCreateNum
            {
                get 
                { 
                    return this.has_field.has_field(1); 
                }
            }
        }
    }
}
