/*
 * Converts the request and response of a lottery call between properties and Sproto tagged binary:
 * the request sends one integer, action, and the response returns five tagged fields. Those fields
 * combine a success flag, an action value, a list of LotteryRewardInfo entries, an integer result
 * and a boolean isCorrect. Properties set locally or filled by decode mark their tags in
 * has_field, and encode emits just those tags in tag order. The buffer constructors decode
 * immediately, so callers read presence through the Has properties.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    public class Lottery_LotteryBigOrSmall {
        public class request : SprotoTypeBase {
            /// <summary>
            /// One tag, 0, for action. The response's count of 5 matches its tags 0 to 4.
            /// </summary>
            static int max_field_count = 1 ;
            public request() : base(max_field_count) {}
            public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            // action is tag 0 in the request but tag 1 in the response. A change
                            // to either message's numbering must be matched on the peer for that
                            // message alone.
                            this.action = deserialize.read_integer ();
                            break;
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_integer (this.action, 0);
                }
                return this.serialize.close ();
            }
            long _action;
            public long action {
                get { return _action; }
                set { this.has_field.set_field (0, true);  this._action = value; }
            }
            public bool HasAction {
                get { return has_field.has_field (0); }
            }
        }
        public class response : SprotoTypeBase {
            static int max_field_count = 5 ;
            public response() : base(max_field_count) {}
            public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                // Tags are handled in whatever order the buffer holds them. Each case assigns
                // through the property setter, so decoding also sets the has_field bit, and
                // HasResult or HasIsCorrect become true only for tags actually present.
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.isOK = deserialize.read_boolean ();
                            break;
                        case 1:
                            this.action = deserialize.read_integer ();
                            break;
                        case 2:
                            // The same nested LotteryRewardInfo list as in Lottery_LotteryBegin,
                            // read element by element with that type's tag layout.
                            this.lotteryReward = deserialize.read_obj_list< LotteryRewardInfo> ();
                            break;
                        case 3:
                            this.result = deserialize.read_integer ();
                            break;
                        case 4:
                            this.isCorrect = deserialize.read_boolean ();
                            break;
                        default:
                            // A tag of 5 or above, or any other unlisted tag, is consumed here so
                            // that fields after it still decode.
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes tags 0 to 4 in ascending order, skipping unset ones. For example, a response
            /// with only isOK = true and result = 2 set writes tags 0 and 3. The receiver then sees
            /// action 0, lotteryReward null and isCorrect false, with those Has properties false.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean (this.isOK, 0);
                }
                if (has_field.has_field (1)) {
                    this.serialize.write_integer (this.action, 1);
                }
                if (has_field.has_field (2)) {
                    this.serialize.write_obj< LotteryRewardInfo> (this.lotteryReward, 2);
                }
                if (has_field.has_field (3)) {
                    this.serialize.write_integer (this.result, 3);
                }
                if (has_field.has_field (4)) {
                    this.serialize.write_boolean (this.isCorrect, 4);
                }
                return this.serialize.close ();
            }
            bool _isOK;
            public bool isOK {
                get { return _isOK; }
                set { this.has_field.set_field (0, true);  this._isOK = value; }
            }
            public bool HasIsOK {
                get { return has_field.has_field (0); }
            }
            long _action;
            public long action {
                get { return _action; }
                set { this.has_field.set_field (1, true);  this._action = value; }
            }
            public bool HasAction {
                get { return has_field.has_field (1); }
            }
            List< LotteryRewardInfo> _lotteryReward;
            public List< LotteryRewardInfo> lotteryReward {
                get { return _lotteryReward; }
                set { this.has_field.set_field (2, true);  this._lotteryReward = value; }
            }
            public bool HasLotteryReward {
                get { return has_field.has_field (2); }
            }
            long _result;
            public long result {
                get { return _result; }
                set { this.has_field.set_field (3, true);  this._result = value; }
            }
            public bool HasResult {
                get { return has_field.has_field (3); }
            }
            bool _isCorrect;
            /// <summary>
            /// When unset this reads false, the same as an explicit false, so HasIsCorrect is the
            /// only way to tell the two apart.
            /// </summary>
            public bool isCorrect {
                get { return _isCorrect; }
                set { this.has_field.set_field (4, true);  this._isCorrect = value; }
            }
            public bool HasIsCorrect {
                get { return has_field.has_field (4); }
            }
        }
    }
}
