/*
 * Request and response for removing a friend identified by an integer id. The request carries that
 * id at tag 0; the response returns a success flag at tag 0 and the same id at tag 1. Setters mark
 * presence, encode writes only present fields, and the buffer constructors decode immediately,
 * skipping unknown tags.
 */
namespace SprotoType
{
    public class NewEmail_DelFriendByProtocal
    {
        /// <summary>
        /// Single-field request; an unassigned fuid means encode writes no fields at all.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// One field, so only presence index 0 is used.
            /// </summary>
            private static int max_field_count = 1;

            private long _fuid;
            public long fuid
            {
                get { return _fuid; }
                set { base.has_field.set_field(0, true); _fuid = value; }
            }
            public bool HasFuid
            {
                get { return base.has_field.has_field(0); }
            }

            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// If the buffer lacks tag 0, fuid stays 0 and HasFuid is false, which separates a
            /// missing id from an id of 0 that was actually sent.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.fuid = base.deserialize.read_integer();
                            break;
                        default:
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                base.serialize.open(stream);

                // The only write between open and close; with fuid unset, the message has no
                // fields.
                if (base.has_field.has_field(0))
                    base.serialize.write_integer(this.fuid, 0);

                return base.serialize.close();
            }
        }

        /// <summary>
        /// Echoes the id at tag 1 next to the success flag at tag 0, so a caller can match the
        /// reply to its request by fuid.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 2;

            private bool _isOK;
            public bool isOK
            {
                get { return _isOK; }
                set { base.has_field.set_field(0, true); _isOK = value; }
            }
            public bool HasIsOK
            {
                get { return base.has_field.has_field(0); }
            }

            private long _fuid;
            public long fuid
            {
                get { return _fuid; }
                // Uses presence index 1 here, not 0 as in the request, because isOK holds index 0.
                set { base.has_field.set_field(1, true); _fuid = value; }
            }
            public bool HasFuid
            {
                get { return base.has_field.has_field(1); }
            }

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Unknown tags are skipped, so only tags 0 and 1 change this object.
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
                            this.fuid = base.deserialize.read_integer();
                            break;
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
                    base.serialize.write_boolean(this.isOK, 0);

                // fuid is written after isOK, keeping the ascending tag order the serializer is
                // used with.
                if (base.has_field.has_field(1))
                    base.serialize.write_integer(this.fuid, 1);

                return base.serialize.close();
            }
        }
    }
}
