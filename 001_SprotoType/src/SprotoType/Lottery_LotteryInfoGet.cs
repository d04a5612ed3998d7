/*
 * Defines the request and response messages for one lottery info call, each a
 * Sproto.SprotoTypeBase that tracks a presence bit per field. Property setters store a value and
 * mark their field index present. encode opens the serializer on a stream, writes only the present
 * fields under that same index as their tag, and returns what close reports. The byte-array
 * constructors hand the buffer to the base and then run decode, which reads tags until read_tag
 * gives -1 and assigns through the setters, so decoded fields also read as present. The response
 * nests two record types that it carries as lists.
 */
using System.Collections.Generic;

namespace SprotoType
{
    /// <summary>
    /// Only groups the request and response types under one name; it holds no state and is never
    /// encoded itself.
    /// </summary>
    public class Lottery_LotteryInfoGet
    {
        /// <summary>
        /// Three integer fields at tags 0 to 2; a field that was never assigned is neither encoded
        /// nor reported by its Has property.
        /// </summary>
        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Passed to the base constructor; the field indices used with has_field below run from
            /// 0 to this count minus one, so adding a field means raising it.
            /// </summary>
            private static int max_field_count = 3;

            private long _type;
            public long type
            {
                get { return _type; }
                // Any assignment, including 0, sets presence bit 0, so a zero stored here is still
                // sent by encode.
                set { base.has_field.set_field(0, true); _type = value; }
            }
            /// <summary>
            /// True only after the setter ran, either from caller code or from decode meeting tag
            /// 0; the getter alone cannot tell an unset field from a stored 0.
            /// </summary>
            public bool HasType
            {
                get { return base.has_field.has_field(0); }
            }

            private long _firstIndex;
            public long firstIndex
            {
                get { return _firstIndex; }
                set { base.has_field.set_field(1, true); _firstIndex = value; }
            }
            public bool HasFirstIndex
            {
                get { return base.has_field.has_field(1); }
            }

            private long _lastIndex;
            public long lastIndex
            {
                get { return _lastIndex; }
                set { base.has_field.set_field(2, true); _lastIndex = value; }
            }
            public bool HasLastIndex
            {
                get { return base.has_field.has_field(2); }
            }

            /// <summary>
            /// Builds a message with no field present, to be filled through the setters before
            /// encode.
            /// </summary>
            public request() : base(max_field_count)
            {
            }

            /// <summary>
            /// The base receives the buffer before decode runs, so decode reads from what the base
            /// set up; fields absent from the buffer keep their defaults and report Has as false.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Loops until read_tag returns -1; if the same tag arrives twice, the later value
                // overwrites the earlier one.
                while (-1 != (tag = base.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.type = base.deserialize.read_integer();
                            break;
                        case 1:
                            this.firstIndex = base.deserialize.read_integer();
                            break;
                        case 2:
                            this.lastIndex = base.deserialize.read_integer();
                            break;
                        default:
                            // Tags this type does not know are read past rather than rejected, so
                            // a buffer carrying extra fields still yields the known ones.
                            base.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                // open must come before any write and close after the last one; the writes between
                // them go in ascending tag order.
                base.serialize.open(stream);

                // For example, with type = 5 and lastIndex = 9 set and firstIndex untouched,
                // encode writes tags 0 and 2 only; decoding that output leaves HasFirstIndex false
                // and firstIndex 0.
                if (base.has_field.has_field(0))
                    base.serialize.write_integer(this.type, 0);

                if (base.has_field.has_field(1))
                    base.serialize.write_integer(this.firstIndex, 1);

                if (base.has_field.has_field(2))
                    base.serialize.write_integer(this.lastIndex, 2);

                return base.serialize.close();
            }
        }

        /// <summary>
        /// Four fields: a status flag, two lists of nested records and an integer; tag numbers are
        /// per message, so type sits at tag 3 here but at tag 0 in the request.
        /// </summary>
        public class response : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 4;

            /// <summary>
            /// Nested record held in resultInfoList; it keeps its own presence bits and tags 0 to
            /// 2, which do not clash with the response's tags.
            /// </summary>
            public class resultListInfo : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 3;

                private long _date;
                public long date
                {
                    get { return _date; }
                    set { base.has_field.set_field(0, true); _date = value; }
                }
                public bool HasDate
                {
                    get { return base.has_field.has_field(0); }
                }

                private long _result;
                public long result
                {
                    get { return _result; }
                    set { base.has_field.set_field(1, true); _result = value; }
                }
                public bool HasResult
                {
                    get { return base.has_field.has_field(1); }
                }

                private bool _isCorrect;
                public bool isCorrect
                {
                    get { return _isCorrect; }
                    set { base.has_field.set_field(2, true); _isCorrect = value; }
                }
                public bool HasIsCorrect
                {
                    get { return base.has_field.has_field(2); }
                }

                public resultListInfo() : base(max_field_count)
                {
                }

                public resultListInfo(byte[] buffer) : base(max_field_count, buffer)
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
                                this.date = base.deserialize.read_integer();
                                break;
                            case 1:
                                this.result = base.deserialize.read_integer();
                                break;
                            case 2:
                                this.isCorrect = base.deserialize.read_boolean();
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
                        base.serialize.write_integer(this.date, 0);

                    if (base.has_field.has_field(1))
                        base.serialize.write_integer(this.result, 1);

                    if (base.has_field.has_field(2))
                        base.serialize.write_boolean(this.isCorrect, 2);

                    return base.serialize.close();
                }
            }

            /// <summary>
            /// Nested record held in rewardInfoList; its first field is itself a list of
            /// LotteryRewardInfo, so a decoded response reaches three levels of objects.
            /// </summary>
            public class rewardListInfo : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 3;

                private List<LotteryRewardInfo> _itemList;
                public List<LotteryRewardInfo> itemList
                {
                    get { return _itemList; }
                    // Storing the list reference marks tag 0 present whatever the list holds,
                    // including an empty list or null.
                    set { base.has_field.set_field(0, true); _itemList = value; }
                }
                public bool HasItemList
                {
                    get { return base.has_field.has_field(0); }
                }

                private long _date;
                public long date
                {
                    get { return _date; }
                    set { base.has_field.set_field(1, true); _date = value; }
                }
                public bool HasDate
                {
                    get { return base.has_field.has_field(1); }
                }

                private long _times;
                public long times
                {
                    get { return _times; }
                    set { base.has_field.set_field(2, true); _times = value; }
                }
                public bool HasTimes
                {
                    get { return base.has_field.has_field(2); }
                }

                public rewardListInfo() : base(max_field_count)
                {
                }

                public rewardListInfo(byte[] buffer) : base(max_field_count, buffer)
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
                                // read_obj_list returns a new list that replaces any list assigned
                                // before.
                                this.itemList = base.deserialize.read_obj_list<LotteryRewardInfo>();
                                break;
                            case 1:
                                this.date = base.deserialize.read_integer();
                                break;
                            case 2:
                                this.times = base.deserialize.read_integer();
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
                        base.serialize.write_obj<LotteryRewardInfo>(this.itemList, 0);

                    if (base.has_field.has_field(1))
                        base.serialize.write_integer(this.date, 1);

                    if (base.has_field.has_field(2))
                        base.serialize.write_integer(this.times, 2);

                    return base.serialize.close();
                }
            }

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

            private List<resultListInfo> _resultInfoList;
            public List<resultListInfo> resultInfoList
            {
                get { return _resultInfoList; }
                set { base.has_field.set_field(1, true); _resultInfoList = value; }
            }
            public bool HasResultInfoList
            {
                get { return base.has_field.has_field(1); }
            }

            private List<rewardListInfo> _rewardInfoList;
            public List<rewardListInfo> rewardInfoList
            {
                get { return _rewardInfoList; }
                set { base.has_field.set_field(2, true); _rewardInfoList = value; }
            }
            public bool HasRewardInfoList
            {
                get { return base.has_field.has_field(2); }
            }

            private long _type;
            public long type
            {
                get { return _type; }
                set { base.has_field.set_field(3, true); _type = value; }
            }
            public bool HasType
            {
                get { return base.has_field.has_field(3); }
            }

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            /// <summary>
            /// Decoding fills the two nested lists through read_obj_list, so each element is a
            /// fresh resultListInfo or rewardListInfo, not a shared instance.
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
                            this.resultInfoList = base.deserialize.read_obj_list<resultListInfo>();
                            break;
                        case 2:
                            this.rewardInfoList = base.deserialize.read_obj_list<rewardListInfo>();
                            break;
                        case 3:
                            this.type = base.deserialize.read_integer();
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

                if (base.has_field.has_field(1))
                    base.serialize.write_obj<resultListInfo>(this.resultInfoList, 1);

                if (base.has_field.has_field(2))
                    base.serialize.write_obj<rewardListInfo>(this.rewardInfoList, 2);

                // type is written last because its tag, 3, is the highest in this message.
                if (base.has_field.has_field(3))
                    base.serialize.write_integer(this.type, 3);

                return base.serialize.close();
            }
        }
    }
}
