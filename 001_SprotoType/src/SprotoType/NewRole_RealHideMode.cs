/*
 * Defines a request with no fields and a response with one boolean, isOK, under tag 0. The
 * request's encode opens and closes the serializer with nothing in between, and its decode skips
 * every tag it meets. The response marks isOK present in has_field when it is set and writes it
 * only then.
 */
namespace SprotoType
{
    using Sproto;

    public class NewRole_RealHideMode
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Zero fields, so the request's body is empty and every tag found while decoding goes
            /// to the default branch.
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
			
            /// <summary>
            /// Open and close still bracket the call even with no fields to write; the return value
            /// is whatever close reports.
            /// </summary>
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
                // Setting isOK to false still marks it present, so false is written. Only a
                // response that never had isOK assigned omits the tag.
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
