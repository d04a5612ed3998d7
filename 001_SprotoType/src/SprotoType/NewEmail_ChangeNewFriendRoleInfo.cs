/*
 * Request and response for changing a friend's head id and name. The request sends the new head id
 * at tag 0 and name at tag 1; the response returns a success flag at tag 0 followed by the same
 * two values shifted to tags 1 and 2. Each side marks fields present through its setters, encodes
 * only present fields, and decodes straight from a buffer, skipping tags it does not know.
 */
namespace SprotoType
{
    public class NewEmail_ChangeNewFriendRoleInfo
    {
        /// <summary>
        /// Two fields; leaving one unassigned omits it from the encoding rather than sending a
        /// default.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            private long _headId;
            public long headId
            {
                get { return _headId; }
                // Setting headId to 0 still marks it present, so a receiver sees HasHeadId true
                // with value 0.
                set { base.has_field.set_field(0, true); _headId = value; }
            }
            public bool HasHeadId
            {
                get { return base.has_field.has_field(0); }
            }

            private string _name;
            public string name
            {
                get { return _name; }
                set { base.has_field.set_field(1, true); _name = value; }
            }
            public bool HasName
            {
                get { return base.has_field.has_field(1); }
            }

            /// <summary>
            /// Empty request; assign headId and name before encode, as unset fields are not
            /// written.
            /// </summary>
            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// Decodes at once; a buffer lacking tag 1 leaves name null with HasName false.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Runs until read_tag gives -1; a repeated tag keeps only its last value.
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.headId = base.deserialize.read_integer();
                            break;
                        case 1:
                            this.name = base.deserialize.read_string();
                            break;
                        // Unknown tags are consumed so decoding can move on to the next known one.
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                base.serialize.open(stream);

                if (base.has_field.has_field(0))
                    base.serialize.write_integer(this.headId, 0);

                if (base.has_field.has_field(1))
                    base.serialize.write_string(this.name, 1);

                return base.serialize.close();
            }
        }

        /// <summary>
        /// Tags differ from the request: headId is 1 here and name is 2, because isOK takes tag 0,
        /// so request and response bytes are not interchangeable.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Three fields, so presence indices 0 to 2 are used below.
            /// </summary>
            private static int max_field_count = 3;

            private bool _isOK;
            public bool isOK
            {
                get { return _isOK; }
                // isOK = false still counts as present once assigned, which differs from an absent
                // flag that HasIsOK reports as false.
                set { base.has_field.set_field(0, true); _isOK = value; }
            }
            public bool HasIsOK
            {
                get { return base.has_field.has_field(0); }
            }

            private long _headId;
            public long headId
            {
                get { return _headId; }
                set { base.has_field.set_field(1, true); _headId = value; }
            }
            public bool HasHeadId
            {
                get { return base.has_field.has_field(1); }
            }

            private string _name;
            public string name
            {
                get { return _name; }
                set { base.has_field.set_field(2, true); _name = value; }
            }
            public bool HasName
            {
                get { return base.has_field.has_field(2); }
            }

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Same loop as the request, but tag 1 is read as an integer and tag 2 as a string to
            /// match this type's layout.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.isOK = base.deserialize.read_boolean();
                            break;
                        case 1:
                            this.headId = base.deserialize.read_integer();
                            break;
                        case 2:
                            this.name = base.deserialize.read_string();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes isOK, headId and name in tag order, skipping any whose presence bit is clear.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                base.serialize.open(stream);

                if (base.has_field.has_field(0))
                    base.serialize.write_boolean(this.isOK, 0);

                if (base.has_field.has_field(1))
                    base.serialize.write_integer(this.headId, 1);

                if (base.has_field.has_field(2))
                    base.serialize.write_string(this.name, 2);

                return base.serialize.close();
            }
        }
    }
}
