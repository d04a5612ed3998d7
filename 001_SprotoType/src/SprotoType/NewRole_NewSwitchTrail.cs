/*
 * Defines a request/response pair for one RPC: a request with integers Id (tag 0) and action (tag
 * 1), and a response with a boolean isOK (tag 0). A setter call records presence in has_field,
 * encode writes only recorded fields in tag order, and the byte-buffer constructor decodes
 * immediately. Decode loops on read_tag until -1 and routes each tag to its property, so decoded
 * values are flagged exactly like assigned ones.
 */
namespace SprotoType
{
    using Sproto;

    public class NewRole_NewSwitchTrail
    {
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Two fields; the count, the tags 0 and 1, and the has_field indices in the setters
            /// must stay in step.
            /// </summary>
            private static int max_field_count = 2;
			
            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                // The object is filled from the buffer before the constructor returns; fields
                // missing from the buffer keep 0 and their Has flag stays false.
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Reading stops when read_tag yields -1. A duplicated tag just replaces the
                // earlier value.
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
                            // Unrecognised tags are consumed and ignored rather than failing the
                            // decode.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                // Presence, not value, decides what is written. An action set to 0 is still sent
                // under tag 1, while an action never assigned is left out entirely.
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
                    // Assigning isOK = false still marks tag 0, so an explicit false goes out; an
                    // unassigned isOK is omitted.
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
