/*
 * Defines the request/response pair for one RPC. The request holds two longs, Id at tag 0 and
 * action at tag 1, and the response holds one boolean, isOK, at tag 0. Property setters both store
 * the value and set the matching has_field bit, and encode consults those bits to decide what to
 * write. The constructor that takes a byte array decodes straight away, assigning each tag it
 * reads until read_tag returns -1.
 */
namespace SprotoType
{
    using Sproto;

    public class NewRole_NewSwitchWing
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Matches tags 0 and 1 used below; a new field would need this raised and the next tag
            /// used consistently in decode, encode and its setter.
            /// </summary>
            private static int max_field_count = 2;
			
            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                // Decoding at construction leaves Id, action and their Has flags reflecting
                // exactly what the buffer contained.
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // One tag per iteration; a tag seen twice keeps the last value read.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
					case 0:
					{
						Id = this.deserialize.read_integer();
						break;							
					}
					case 1:
					{
						action = this.deserialize.read_integer();
						break;							
					}
                        default:
                            // Any tag beyond 1 has its data skipped so the loop can continue with
                            // the next tag.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                // Example: with Id = 7 and action = 2 both assigned, tag 0 is written before tag
                // 1; with neither assigned, the message is written with no fields.
                if (has_field.has_field(0))
                {
                    this.serialize.write_integer(Id,0);
                }
                if (has_field.has_field(1))
                {
                    this.serialize.write_integer(action,1);
                }
                return this.serialize.close();
            }

            private long _Id;
            public long Id
            {
                get{ return _Id; }
                set 
                { 
                    _Id = value;
                    this.has_field.set_field(0,true);
                }
            }
            public bool HasId
            {
                get 
                { 
                    return this.has_field.has_field(0); 
                }
            }
            private long _action;
            public long action
            {
                get{ return _action; }
                set 
                { 
                    _action = value;
                    this.has_field.set_field(1,true);
                }
            }
            public bool HasAction
            {
                get 
                { 
                    return this.has_field.has_field(1); 
                }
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
                if (has_field.has_field(0))
                {
                    // isOK goes out only if it was assigned or decoded. A response never given
                    // isOK decodes on the other side with HasIsOK false.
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
