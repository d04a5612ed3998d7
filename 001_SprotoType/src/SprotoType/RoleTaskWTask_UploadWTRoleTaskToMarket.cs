/*
 * Defines the request and response for sending one task to the market. The request carries taskId,
 * realPrice, rewardCurrency and finishTime on tags 0 to 3. The response carries an isOK flag on
 * tag 0 and taskId on tag 1. In both, setters mark a presence slot equal to the tag, decode
 * assigns through those setters, and encode writes only marked slots in tag order. taskId is tag 0
 * in the request but tag 1 in the response, so copying must go by property name.
 */
using Sproto;

namespace SprotoType
{
    public class RoleTaskWTask_UploadWTRoleTaskToMarket {

        public RoleTaskWTask_UploadWTRoleTaskToMarket (){}

        public class request : SprotoTypeBase
        {
            /// <summary>
            /// Four slots, one for each of tags 0 to 3.
            /// </summary>
            private static int max_field_count = 4;

            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                // The buffer is decoded during construction. Fields absent from it stay 0 with
                // their Has flag false.
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                // Stops when read_tag returns -1. A repeated tag keeps its last value.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.taskId = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.realPrice = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.rewardCurrency = this.deserialize.read_integer();
                            break;
                        case 3:
                            // finishTime is read as a plain integer. No unit or range is applied
                            // here.
                            this.finishTime = this.deserialize.read_integer();
                            break;
                        default:
                            // Tags past 3 are handed to read_unknow_data, and reading continues.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(SprotoStream stream)
            {
                this.serialize.open(stream);

                                // With only taskId = 5 and realPrice = 100 assigned, encode writes
                                // tags 0 and 1 and nothing else.
                                if (this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.taskId, 0);
                }

                                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.realPrice, 1);
                }

                                if (this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.rewardCurrency, 2);
                }

                                if (this.has_field.has_field(3)) {
                    this.serialize.write_integer(this.finishTime, 3);
                }
                // Returns the result of close after tags 0 to 3 have been considered in order.
                return this.serialize.close();
            }

            private long _taskId;
            public long taskId {
                get {
                    return this._taskId;
                }
                // Marks slot 0 for any value, so taskId = 0 is still sent.
                set {
                    this.has_field.set_field(0, true);
                    this._taskId = value;
                }
            }

            public bool HasTaskId {
                get {
                    return this.has_field.has_field(0);
                }
            }

            private long _realPrice;
            public long realPrice {
                get {
                    return this._realPrice;
                }
                set {
                    this.has_field.set_field(1, true);
                    this._realPrice = value;
                }
            }

            /// <summary>
            /// Distinguishes an unset realPrice from one assigned 0.
            /// </summary>
            public bool HasRealPrice {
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

            private long _finishTime;
            public long finishTime {
                get {
                    return this._finishTime;
                }
                set {
                    this.has_field.set_field(3, true);
                    this._finishTime = value;
                }
            }

            public bool HasFinishTime {
                get {
                    return this.has_field.has_field(3);
                }
            }

        }

        public class response : SprotoTypeBase
        {
            /// <summary>
            /// Two slots, for isOK at tag 0 and taskId at tag 1.
            /// </summary>
            private static int max_field_count = 2;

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
                            // A missing tag 0 leaves isOK false with HasIsOK false. A sent false
                            // leaves HasIsOK true.
                            this.isOK = this.deserialize.read_boolean();
                            break;
                        case 1:
                            this.taskId = this.deserialize.read_integer();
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

                                if (this.has_field.has_field(0)) {
                    // isOK is written as a boolean, matching read_boolean on the decode side.
                    this.serialize.write_boolean(this.isOK, 0);
                }

                                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.taskId, 1);
                }
                return this.serialize.close();
            }

            private bool _isOK;
            public bool isOK {
                get {
                    return this._isOK;
                }
                // Assigning false still marks slot 0, so encode sends it explicitly.
                set {
                    this.has_field.set_field(0, true);
                    this._isOK = value;
                }
            }

            public bool HasIsOK {
                get {
                    return this.has_field.has_field(0);
                }
            }

            private long _taskId;
            public long taskId {
                get {
                    return this._taskId;
                }
                set {
                    this.has_field.set_field(1, true);
                    this._taskId = value;
                }
            }

            /// <summary>
            /// Reports slot 1, which is set only when taskId was assigned or decoded.
            /// </summary>
            public bool HasTaskId {
                get {
                    return this.has_field.has_field(1);
                }
            }

        }

    }
}
