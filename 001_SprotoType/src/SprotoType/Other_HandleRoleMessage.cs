/*
 * Defines the request and response structs for a call that acts on a role message, using the
 * Sproto library. The request holds three integers (type, uniqueIndex, targetRid) and a boolean
 * result at tags 0 to 3. The response holds only a success flag. Each setter marks its tag, decode
 * fills fields through the setters, and encode writes only marked tags, so unset request fields
 * are omitted rather than sent as 0 or false.
 */
namespace SprotoType
{
    /// <summary>
    /// The outer class holds no data and only scopes the nested types.
    /// </summary>
    public class Other_HandleRoleMessage
    {
        public Other_HandleRoleMessage()
        {
        }

        /// <summary>
        /// Four optional fields; nothing here requires any of them to be set before encode.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            private long _type;
            private long _uniqueIndex;
            private long _targetRid;
            private bool _result;

            public long type
            {
                get{ return _type; }
                set
                {
                    has_field.set_field(0, true);
                    _type = value;
                }
            }

            public bool HasType
            {
                get{ return has_field.has_field(0); }
            }

            public long uniqueIndex
            {
                get{ return _uniqueIndex; }
                set
                {
                    has_field.set_field(1, true);
                    _uniqueIndex = value;
                }
            }

            public bool HasUniqueIndex
            {
                get{ return has_field.has_field(1); }
            }

            public long targetRid
            {
                get{ return _targetRid; }
                set
                {
                    has_field.set_field(2, true);
                    _targetRid = value;
                }
            }

            public bool HasTargetRid
            {
                get{ return has_field.has_field(2); }
            }

            public bool result
            {
                get{ return _result; }
                // Setting result to false still marks tag 3, so an explicit false is encoded.
                // Leaving it unset omits the field, and the receiver sees HasResult false.
                set
                {
                    has_field.set_field(3, true);
                    _result = value;
                }
            }

            public bool HasResult
            {
                get{ return has_field.has_field(3); }
            }

            /// <summary>
            /// Four slots for tags 0 to 3; a new field needs this raised and matching tag numbers
            /// everywhere it appears.
            /// </summary>
            static private int max_field_count = 4;
            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Reads until read_tag returns -1, with three integer cases, one boolean case and
                // a default that skips unknown tags.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                        {
                            type = deserialize.read_integer();
                            break;
                        }
                        case 1:
                        {
                            uniqueIndex = deserialize.read_integer();
                            break;
                        }
                        case 2:
                        {
                            targetRid = deserialize.read_integer();
                            break;
                        }
                        case 3:
                        {
                            result = deserialize.read_boolean();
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

                // Writes run in ascending tag order and only for present fields.
                if (has_field.has_field(0))
                    this.serialize.write_integer(type, 0);

                if (has_field.has_field(1))
                    this.serialize.write_integer(uniqueIndex, 1);

                if (has_field.has_field(2))
                    this.serialize.write_integer(targetRid, 2);

                if (has_field.has_field(3))
                    this.serialize.write_boolean(result, 3);

                return this.serialize.close();
            }
        }

        /// <summary>
        /// Single success flag at tag 0.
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

            static private int max_field_count = 1;
            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                decode();
            }

            /// <summary>
            /// Any tag other than 0 is skipped, so extra fields in the reply are discarded.
            /// </summary>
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
