/*
 * Defines a request/response pair for one RPC. The request carries two integers, Id under tag 0
 * and action under tag 1. The response carries one boolean, isOK, under tag 0. Each setter stores
 * its value and marks that tag present in the inherited has_field, and encode writes only the
 * marked tags, in ascending order. The buffer constructor runs decode at once. Decode reads tags
 * until read_tag returns -1 and assigns through the same setters, so decoded fields count as
 * present too.
 */
namespace SprotoType
{
    using Sproto;

    public class NewRole_NewSwitchTile
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Handed to the base constructor; it matches the two tags, 0 and 1, that decode,
            /// encode and the setters' has_field indices use.
            /// </summary>
            private static int max_field_count = 2;
			
            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                // Decoding inside the constructor means a request built from bytes is already
                // populated when the caller gets it.
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Each pass reads one field tag, and -1 ends the loop. If the input repeats a tag,
                // the later value overwrites the earlier one through the setter.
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
                            // Tags other than 0 and 1 are read past and dropped, so input carrying
                            // extra fields still decodes.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                // Only marked fields are written. With just Id = 5 assigned, the message holds tag
                // 0 alone, and the receiver sees HasAction false with action 0.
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
