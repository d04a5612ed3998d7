/*
 * Defines the request and response messages of an item compose exchange, built on SprotoTypeBase.
 * Each property setter records the field's tag in a presence set (has_field) as well as storing
 * the value. The buffer constructor decodes at once, and decoding assigns through the same
 * setters. encode then writes only the tags marked present. Tag numbers must agree across the
 * setter, the Has property, decode, encode and max_field_count.
 */
using Sproto;
namespace SprotoType
{
    public class Item_Compose
    {
        public Item_Compose()
        {
        }

        /// <summary>
        /// Request carries ID as tag 0 and extra as tag 1, both read and written as integers.
        /// </summary>
        public class request : SprotoTypeBase
        {
            private long _ID;
            public long ID
            {
                get { return _ID; }
                set {
                    // The flag is set even when the value is 0, so an explicitly assigned zero is
                    // still encoded.
                    this.has_field.set_field(0,true);
                    _ID = value; 
                }
            }
            /// <summary>
            /// True once ID has been assigned or decoded; it says nothing about the value being
            /// nonzero.
            /// </summary>
            public bool HasID
            {
                get { return this.has_field.has_field(0); }
            }
            private long _extra;
            public long extra
            {
                get { return _extra; }
                set {
                    this.has_field.set_field(1,true);
                    _extra = value; 
                }
            }
            public bool HasExtra
            {
                get { return this.has_field.has_field(1); }
            }

            /// <summary>
            /// A fresh message has no presence flags set, so encode writes no fields until
            /// properties are assigned.
            /// </summary>
            public request() : base(max_field_count)
            {
                
            }

            public request(byte[] buffer) : base(max_field_count,buffer)
            {
                // Decoding runs through the property setters, so afterwards each Has property
                // reports whether that tag appeared in the buffer.
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // read_tag returning -1 ends the loop; if a tag repeats, the later value
                // overwrites the earlier one.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                              this.ID = this.deserialize.read_integer();
                        break;
                        case 1:
                              this.extra = this.deserialize.read_integer();
                        break;
                        default:
                              // Unrecognised tags are consumed and skipped rather than rejected,
                              // so the remaining fields are still read.
                              this.deserialize.read_unknow_data();
                        break;
                    }
                }
            }

            
        
            
            /// <summary>
            /// Writes the present fields in ascending tag order between open and close, and returns
            /// whatever close reports.
            /// </summary>
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);

                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.ID, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.extra, 1);
                }

                return this.serialize.close();
            }
        
            /// <summary>
            /// Passed to the base constructors and must cover tags 0 and 1; a new tag needs this
            /// count raised.
            /// </summary>
            private static int max_field_count = 2;
        }
    


        /// <summary>
        /// In the response, tag 0 is the boolean isOK and tag 1 is ID, whereas the request uses tag
        /// 0 for ID.
        /// </summary>
        public class response : SprotoTypeBase
        {
            private bool _isOK;
            public bool isOK
            {
                get { return _isOK; }
                set {
                    this.has_field.set_field(0,true);
                    _isOK = value; 
                }
            }
            public bool HasIsOK
            {
                get { return this.has_field.has_field(0); }
            }
            private long _ID;
            public long ID
            {
                get { return _ID; }
                set {
                    this.has_field.set_field(1,true);
                    _ID = value; 
                }
            }
            public bool HasID
            {
                get { return this.has_field.has_field(1); }
            }

            public response() : base(max_field_count)
            {
                
            }

            public response(byte[] buffer) : base(max_field_count,buffer)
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
                              // Tag 0 is read as a boolean here, matching write_boolean in encode.
                              this.isOK = this.deserialize.read_boolean();
                        break;
                        case 1:
                              this.ID = this.deserialize.read_integer();
                        break;
                        default:
                              this.deserialize.read_unknow_data();
                        break;
                    }
                }
            }

            
        
            
            public override int encode(SprotoStream stream) 
            {
                this.serialize.open(stream);

                // Same presence rule as the request: an unassigned isOK is omitted rather than
                // sent as false.
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_boolean(this.isOK, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_integer(this.ID, 1);
                }

                return this.serialize.close();
            }
        
            /// <summary>
            /// Two fields, tags 0 and 1, matching the cases handled in decode and encode.
            /// </summary>
            private static int max_field_count = 2;
        }
    }


    
}
