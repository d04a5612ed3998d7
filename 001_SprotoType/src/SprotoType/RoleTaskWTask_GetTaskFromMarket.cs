/*
 * Defines the request and response messages for fetching a page of market entries. The request
 * carries beginIndex, lastIndex, rewardCurrency, sortType and setId. The response echoes most of
 * those and adds isOK, a list of roleTaskMarketInfo and allIndex. Each message marks presence per
 * tag through its setters and encodes only marked tags. The two messages number their shared
 * fields differently, so copying values between them must go by property name, not by tag.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType
{
    /// <summary>
    /// Only a container for the nested request and response types. It has no state of its own.
    /// </summary>
    public class RoleTaskWTask_GetTaskFromMarket {

        public RoleTaskWTask_GetTaskFromMarket (){}

        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Five slots for tags 0 to 4, one per request property.
            /// </summary>
            private static int max_field_count = 5;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                // Decoding happens during construction. Tags not present in the buffer leave their
                // property at 0 with Has false.
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Loops until read_tag returns -1. A duplicated tag overwrites the earlier value.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            // Nothing here checks beginIndex against lastIndex; both are taken as
                            // sent.
                            this.beginIndex = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.lastIndex = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.rewardCurrency = this.deserialize.read_integer();
                            break;
                        case 3:
                            this.sortType = this.deserialize.read_integer();
                            break;
                        case 4:
                            this.setId = this.deserialize.read_integer();
                            break;
                        default:
                            // Tags above 4 go to read_unknow_data, and reading continues with the
                            // next tag.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(SprotoStream stream)
            {
                // Binds the serializer to the stream. Each block below then writes a field only if
                // its setter was called.
                this.serialize.open(stream);

                                if (this.has_field.has_field(0)) {
                    // With only beginIndex = 0 and lastIndex = 9 assigned, encode writes tags 0
                    // and 1 and skips tags 2 to 4.
                    this.serialize.write_integer(this.beginIndex, 0);
                }

                                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.lastIndex, 1);
                }

                                if (this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.rewardCurrency, 2);
                }

                                if (this.has_field.has_field(3)) {
                    this.serialize.write_integer(this.sortType, 3);
                }

                                if (this.has_field.has_field(4)) {
                    this.serialize.write_integer(this.setId, 4);
                }
                // The value from close is what the caller receives.
                return this.serialize.close();
            }

            private long _beginIndex;
            public long beginIndex {
                get {
                    return this._beginIndex;
                }
                // Marking happens for any value, so a beginIndex of 0 is still sent as tag 0.
                set {
                    this.has_field.set_field(0, true);
                    this._beginIndex = value;
                }
            }

            /// <summary>
            /// Distinguishes an unset beginIndex from one set to 0, since both read 0.
            /// </summary>
            public bool HasBeginIndex {
                get {
                    return this.has_field.has_field(0);
                }
            }

            private long _lastIndex;
            public long lastIndex {
                get {
                    return this._lastIndex;
                }
                set {
                    this.has_field.set_field(1, true);
                    this._lastIndex = value;
                }
            }

            public bool HasLastIndex {
                get {
                    return this.has_field.has_field(1);
                }
            }

            private long _rewardCurrency;
            public long rewardCurrency {
                get {
                    return this._rewardCurrency;
                }
                set {
                    this.has_field.set_field(2, true);
                    this._rewardCurrency = value;
                }
            }

            public bool HasRewardCurrency {
                get {
                    return this.has_field.has_field(2);
                }
            }

            private long _sortType;
            public long sortType {
                get {
                    return this._sortType;
                }
                set {
                    this.has_field.set_field(3, true);
                    // In the request sortType is slot and tag 3. In the response it is 4.
                    this._sortType = value;
                }
            }

            public bool HasSortType {
                get {
                    return this.has_field.has_field(3);
                }
            }

            private long _setId;
            public long setId {
                get {
                    return this._setId;
                }
                set {
                    this.has_field.set_field(4, true);
                    // setId is tag 4 here but tag 7 in the response.
                    this._setId = value;
                }
            }

            public bool HasSetId {
                get {
                    return this.has_field.has_field(4);
                }
            }

        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Eight slots for tags 0 to 7. Tags 2 and 3 hold isOK and list, which the request does
            /// not have.
            /// </summary>
            private static int max_field_count = 8;

            public response() : base(max_field_count)
            {
            }

            public response(byte[] buffer) : base(max_field_count, buffer)
            {
                // Parses the buffer immediately, so isOK, list and the echoed values are readable
                // on return.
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
                            this.beginIndex = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.lastIndex = this.deserialize.read_integer();
                            break;
                        case 2:
                            // isOK is read as a boolean. If tag 2 is absent, isOK reads false and
                            // HasIsOK is false, which tells "not sent" apart from a sent false.
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 3:
                            // Each tag 3 yields a freshly read list of roleTaskMarketInfo that
                            // replaces any earlier one.
                            this.list = this.deserialize.read_obj_list<SprotoType.roleTaskMarketInfo>();
                            break;
                        case 4:
                            this.sortType = this.deserialize.read_integer();
                            break;
                        case 5:
                            // rewardCurrency arrives on tag 5 here, unlike tag 2 in the request.
                            this.rewardCurrency = this.deserialize.read_integer();
                            break;
                        case 6:
                            // allIndex has no counterpart in the request. It is stored as received
                            // without a check against lastIndex.
                            this.allIndex = this.deserialize.read_integer();
                            break;
                        case 7:
                            this.setId = this.deserialize.read_integer();
                            break;
                        default:
                            // Unknown tags are passed to read_unknow_data and the loop continues.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);

                                if (this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.beginIndex, 0);
                }

                                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.lastIndex, 1);
                }

                                if (this.has_field.has_field(2)) {
                    // isOK goes out with write_boolean, matching read_boolean in decode.
                    this.serialize.write_boolean(this.isOK, 2);
                }

                                if (this.has_field.has_field(3)) {
                    // The list is written as roleTaskMarketInfo objects under tag 3. A list
                    // assigned as null still has its slot marked, so this block runs for it too.
                    this.serialize.write_obj<SprotoType.roleTaskMarketInfo>(this.list, 3);
                }

                                if (this.has_field.has_field(4)) {
                    this.serialize.write_integer(this.sortType, 4);
                }

                                if (this.has_field.has_field(5)) {
                    this.serialize.write_integer(this.rewardCurrency, 5);
                }

                                if (this.has_field.has_field(6)) {
                    this.serialize.write_integer(this.allIndex, 6);
                }

                                if (this.has_field.has_field(7)) {
                    this.serialize.write_integer(this.setId, 7);
                }
                // Returns the serializer's close result once the marked tags 0 to 7 are written in
                // order.
                return this.serialize.close();
            }

            private long _beginIndex;
            public long beginIndex {
                get {
                    return this._beginIndex;
                }
                set {
                    this.has_field.set_field(0, true);
                    this._beginIndex = value;
                }
            }

            public bool HasBeginIndex {
                get {
                    return this.has_field.has_field(0);
                }
            }

            private long _lastIndex;
            public long lastIndex {
                get {
                    return this._lastIndex;
                }
                set {
                    this.has_field.set_field(1, true);
                    this._lastIndex = value;
                }
            }

            public bool HasLastIndex {
                get {
                    return this.has_field.has_field(1);
                }
            }

            private bool _isOK;
            public bool isOK {
                get {
                    return this._isOK;
                }
                // Assigning false still marks slot 2, so encode sends an explicit false.
                set {
                    this.has_field.set_field(2, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK {
                get {
                    return this.has_field.has_field(2);
                }
            }

            private List<SprotoType.roleTaskMarketInfo> _list;
            public List<SprotoType.roleTaskMarketInfo> list {
                get {
                    return this._list;
                }
                // Stores the caller's list reference, so later edits to that list show up in the
                // next encode.
                set {
                    this.has_field.set_field(3, true);
                    this._list = value;
                }
            }

            /// <summary>
            /// True after any assignment of list, including null or an empty list.
            /// </summary>
            public bool HasList {
                get {
                    return this.has_field.has_field(3);
                }
            }

            private long _sortType;
            public long sortType {
                get {
                    return this._sortType;
                }
                set {
                    this.has_field.set_field(4, true);
                    this._sortType = value;
                }
            }

            public bool HasSortType {
                get {
                    return this.has_field.has_field(4);
                }
            }

            private long _rewardCurrency;
            public long rewardCurrency {
                get {
                    return this._rewardCurrency;
                }
                set {
                    this.has_field.set_field(5, true);
                    this._rewardCurrency = value;
                }
            }

            public bool HasRewardCurrency {
                get {
                    return this.has_field.has_field(5);
                }
            }

            private long _allIndex;
            public long allIndex {
                get {
                    return this._allIndex;
                }
                set {
                    this.has_field.set_field(6, true);
                    // Slot 6 is used only by allIndex.
                    this._allIndex = value;
                }
            }

            public bool HasAllIndex {
                get {
                    return this.has_field.has_field(6);
                }
            }

            private long _setId;
            public long setId {
                get {
                    return this._setId;
                }
                set {
                    this.has_field.set_field(7, true);
                    this._setId = value;
                }
            }

            /// <summary>
            /// Slot 7 is the highest index covered by max_field_count = 8.
            /// </summary>
            public bool HasSetId {
                get {
                    return this.has_field.has_field(7);
                }
            }

        }

    }
}
