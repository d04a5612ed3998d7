/*
 * Converts the request and response of a lottery start call between properties and Sproto tagged
 * binary. The request sends one integer, times. The response returns a success flag, times again,
 * a list of LotteryRewardInfo entries and an integer named goodluckyRule. Each setter marks its
 * tag as present, and encode writes the marked tags in ascending order. The byte-array
 * constructors decode straight away, so the Has properties show what the sender included.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    public class Lottery_LotteryBegin {
        public class request : SprotoTypeBase {
            /// <summary>
            /// Equals the single tag this request handles, while the response below handles four.
            /// </summary>
            static int max_field_count = 1 ;
            public request() : base(max_field_count) {}
            public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            // times is tag 0 here but tag 1 in the response. Each message's tags
                            // must stay aligned with the peer's definition of that same message,
                            // not with each other.
                            this.times = deserialize.read_integer ();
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
                    this.serialize.write_integer (this.times, 0);
                }
                return this.serialize.close ();
            }
            long _times;
            public long times {
                get { return _times; }
                set { this.has_field.set_field (0, true);  this._times = value; }
            }
            public bool HasTimes {
                get { return has_field.has_field (0); }
            }
        }
        public class response : SprotoTypeBase {
            static int max_field_count = 4 ;
            public response() : base(max_field_count) {}
            public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.isOK = deserialize.read_boolean ();
                            break;
                        case 1:
                            this.times = deserialize.read_integer ();
                            break;
                        case 2:
                            // read_obj_list decodes a list of nested LotteryRewardInfo structs, so
                            // this field's wire form also depends on the tag layout in
                            // LotteryRewardInfo.cs.
                            this.lotteryReward = deserialize.read_obj_list< LotteryRewardInfo> ();
                            break;
                        case 3:
                            this.goodluckyRule = deserialize.read_integer ();
                            break;
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            /// <summary>
            /// Output follows has_field, not the values. A response with isOK = false set still
            /// writes tag 0, while one where isOK was never set omits it, and the receiver then
            /// reads HasIsOK as false.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean (this.isOK, 0);
                }
                if (has_field.has_field (1)) {
                    this.serialize.write_integer (this.times, 1);
                }
                if (has_field.has_field (2)) {
                    // The list goes through the generic write_obj overload for LotteryRewardInfo,
                    // the counterpart of read_obj_list in decode.
                    this.serialize.write_obj< LotteryRewardInfo> (this.lotteryReward, 2);
                }
                if (has_field.has_field (3)) {
                    this.serialize.write_integer (this.goodluckyRule, 3);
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
            long _times;
            public long times {
                get { return _times; }
                set { this.has_field.set_field (1, true);  this._times = value; }
            }
            public bool HasTimes {
                get { return has_field.has_field (1); }
            }
            List< LotteryRewardInfo> _lotteryReward;
            /// <summary>
            /// Returns null until set or decoded, so check HasLotteryReward before iterating. The
            /// setter stores the caller's list object itself, so later changes to that list appear
            /// in the next encode.
            /// </summary>
            public List< LotteryRewardInfo> lotteryReward {
                get { return _lotteryReward; }
                set { this.has_field.set_field (2, true);  this._lotteryReward = value; }
            }
            public bool HasLotteryReward {
                get { return has_field.has_field (2); }
            }
            long _goodluckyRule;
            public long goodluckyRule {
                get { return _goodluckyRule; }
                set { this.has_field.set_field (3, true);  this._goodluckyRule = value; }
            }
            public bool HasGoodluckyRule {
                get { return has_field.has_field (3); }
            }
        }
    }
}
