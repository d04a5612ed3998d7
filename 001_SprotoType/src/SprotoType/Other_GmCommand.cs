/*
 * Defines the request and response structs for a command call on the Sproto library. The request
 * carries an integer type, a string password and four string parameters at tags 0 to 5. The
 * response carries only a success flag. Setters mark presence by tag, decode assigns through them,
 * and encode writes only the marked tags, so any of the six request fields may be omitted
 * independently.
 */
namespace SprotoType
{
    /// <summary>
    /// The outer class only groups the two nested message types.
    /// </summary>
    public class Other_GmCommand
    {
        public Other_GmCommand()
        {
        }

        /// <summary>
        /// Six independent optional fields. Whether a combination of them is acceptable is not
        /// checked here; encode sends whatever has been set.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            private long _type;
            private string _password;
            private string _para1;
            private string _para2;
            private string _para3;
            private string _para4;

            public long type
            {
                get{ return _type; }
                set
                {
                    // Assigning any value, 0 included, marks tag 0 for encoding.
                    has_field.set_field(0, true);
                    _type = value;
                }
            }

            public bool HasType
            {
                get{ return has_field.has_field(0); }
            }

            /// <summary>
            /// Sent as an ordinary string at tag 1, encoded and decoded exactly like the para
            /// fields.
            /// </summary>
            public string password
            {
                get{ return _password; }
                set
                {
                    has_field.set_field(1, true);
                    _password = value;
                }
            }

            public bool HasPassword
            {
                get{ return has_field.has_field(1); }
            }

            /// <summary>
            /// para1 to para4 occupy tags 2 to 5. A request may set para3 without para1, and the
            /// receiver then sees HasPara1 false and para1 null.
            /// </summary>
            public string para1
            {
                get{ return _para1; }
                set
                {
                    has_field.set_field(2, true);
                    _para1 = value;
                }
            }

            public bool HasPara1
            {
                get{ return has_field.has_field(2); }
            }

            public string para2
            {
                get{ return _para2; }
                set
                {
                    has_field.set_field(3, true);
                    _para2 = value;
                }
            }

            public bool HasPara2
            {
                get{ return has_field.has_field(3); }
            }

            public string para3
            {
                get{ return _para3; }
                set
                {
                    has_field.set_field(4, true);
                    _para3 = value;
                }
            }

            public bool HasPara3
            {
                get{ return has_field.has_field(4); }
            }

            public string para4
            {
                get{ return _para4; }
                set
                {
                    has_field.set_field(5, true);
                    _para4 = value;
                }
            }

            public bool HasPara4
            {
                get{ return has_field.has_field(5); }
            }

            /// <summary>
            /// Six slots for tags 0 to 5.
            /// </summary>
            static private int max_field_count = 6;
            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// The base gets the buffer before decode reads from deserialize.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        // Tag 0 is the only integer; tags 1 to 5 are all read as strings, matching
                        // the writes in encode.
                        case 0:
                        {
                            type = deserialize.read_integer();
                            break;
                        }
                        case 1:
                        {
                            password = deserialize.read_string();
                            break;
                        }
                        case 2:
                        {
                            para1 = deserialize.read_string();
                            break;
                        }
                        case 3:
                        {
                            para2 = deserialize.read_string();
                            break;
                        }
                        case 4:
                        {
                            para3 = deserialize.read_string();
                            break;
                        }
                        case 5:
                        {
                            para4 = deserialize.read_string();
                            break;
                        }
                        // Tags above 5 are skipped and lost on re-encode.
                        default:
                        {
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                // Present fields are written in ascending tag order, one guarded write per tag.
                if (has_field.has_field(0))
                    this.serialize.write_integer(type, 0);

                if (has_field.has_field(1))
                    this.serialize.write_string(password, 1);

                if (has_field.has_field(2))
                    this.serialize.write_string(para1, 2);

                if (has_field.has_field(3))
                    this.serialize.write_string(para2, 3);

                if (has_field.has_field(4))
                    this.serialize.write_string(para3, 4);

                if (has_field.has_field(5))
                    this.serialize.write_string(para4, 5);

                return this.serialize.close();
            }
        }

        /// <summary>
        /// A single boolean reply. Use HasIsOK to tell an explicit false from a reply that omitted
        /// the field.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            private bool _isOK;

            public bool isOK
            {
                get{ return _isOK; }
                set
                {
                    has_field.set_field(0, true);
                    _isOK = value;
                }
            }

            public bool HasIsOK
            {
                get{ return has_field.has_field(0); }
            }

            /// <summary>
            /// One slot, for tag 0.
            /// </summary>
            static private int max_field_count = 1;
            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                        {
                            isOK = deserialize.read_boolean();
                            break;
                        }
                        default:
                        {
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                if (has_field.has_field(0))
                    this.serialize.write_boolean(isOK, 0);

                return this.serialize.close();
            }
        }
    }

}
