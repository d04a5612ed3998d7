/*
 * Defines an empty request and a response that carries one boolean, isOK, under tag 0. The
 * request's decode skips all tags, and its encode writes nothing between open and close. The
 * response tracks through has_field whether isOK was set and encodes it only then. Both classes
 * decode immediately when built from a byte buffer.
 */
namespace SprotoType
{
    using Sproto;

    public class NewRole_RoleAfk
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// No fields: the request carries no data, and its decode treats every tag as unknown.
            /// </summary>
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
            private static int max_field_count = 1;
			
            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                // Because decoding happens here, isOK and HasIsOK already reflect the buffer once
                // construction returns.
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
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                // Example: a response made with the default constructor and never assigned encodes
                // with no fields, while one with isOK = false encodes tag 0 as false.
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
