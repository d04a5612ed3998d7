/*
 * Defines the request and response structs for an item call on the Sproto library. The request
 * names an item by integer index and gives a count. The response returns a success flag and an
 * integer errorTip. Setters mark presence by tag, decode assigns through them, and encode writes
 * only marked tags.
 */
namespace SprotoType
{
    /// <summary>
    /// The outer class only groups the nested request and response.
    /// </summary>
    public class Other_ItemBreak
    {
        public Other_ItemBreak()
        {
        }

        /// <summary>
        /// Both integers are optional at the encoding level; breakNum is passed through as given,
        /// with no range check here.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            private long _itemIndex;
            private long _breakNum;

            public long itemIndex
            {
                get{ return _itemIndex; }
                set
                {
                    // Marks tag 0 on every assignment, so an index of 0 is still sent.
                    has_field.set_field(0, true);
                    _itemIndex = value;
                }
            }

            public bool HasItemIndex
            {
                get{ return has_field.has_field(0); }
            }

            public long breakNum
            {
                get{ return _breakNum; }
                set
                {
                    has_field.set_field(1, true);
                    _breakNum = value;
                }
            }

            public bool HasBreakNum
            {
                get{ return has_field.has_field(1); }
            }

            /// <summary>
            /// Two slots: tag 0 for itemIndex and tag 1 for breakNum.
            /// </summary>
            static private int max_field_count = 2;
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
                // Decodes until read_tag returns -1; both known tags are integers, and anything
                // else is skipped.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                        {
                            itemIndex = deserialize.read_integer();
                            break;
                        }
                        case 1:
                        {
                            breakNum = deserialize.read_integer();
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

            /// <summary>
            /// Only present fields are written, in tag order.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                if (has_field.has_field(0))
                    this.serialize.write_integer(itemIndex, 0);

                if (has_field.has_field(1))
                    this.serialize.write_integer(breakNum, 1);

                return this.serialize.close();
            }
        }

        /// <summary>
        /// isOK and errorTip are independent fields; either, both or neither may be present in a
        /// decoded reply.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            private bool _isOK;
            private long _errorTip;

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
            /// An integer code at tag 1. Check HasErrorTip, since an absent field also reads as 0.
            /// </summary>
            public long errorTip
            {
                get{ return _errorTip; }
                set
                {
                    has_field.set_field(1, true);
                    _errorTip = value;
                }
            }

            public bool HasErrorTip
            {
                get{ return has_field.has_field(1); }
            }

            /// <summary>
            /// Two slots, for tags 0 and 1.
            /// </summary>
            static private int max_field_count = 2;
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
                        case 1:
                        {
                            errorTip = deserialize.read_integer();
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

            /// <summary>
            /// Writes the present fields, boolean at tag 0 and integer at tag 1, mirroring decode.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                if (has_field.has_field(0))
                    this.serialize.write_boolean(isOK, 0);

                if (has_field.has_field(1))
                    this.serialize.write_integer(errorTip, 1);

                return this.serialize.close();
            }
        }
    }

}
