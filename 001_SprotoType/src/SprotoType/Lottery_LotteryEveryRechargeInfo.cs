/*
 * Converts the request and response of a call that sends an integer date between properties and
 * Sproto tagged binary. The response carries seven tagged fields: booleans, integers, a map of
 * rewardLotteryListInfo entries keyed by uid, and a list of EveryRechargeItemList entries. Setters
 * and decode record presence in has_field, and encode writes the recorded tags in order from 0 to
 * 6. The byte-array constructors decode immediately. The nested entries go through the generic map
 * and list readers and writers, so their own layouts also shape this message's bytes.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    public class Lottery_LotteryEveryRechargeInfo {
        public class request : SprotoTypeBase {
            /// <summary>
            /// Single tag 0 for date, while the response's count of 7 covers tags 0 to 6.
            /// </summary>
            static int max_field_count = 1 ;
            public request() : base(max_field_count) {}
            public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            // date is tag 0 here and tag 3 in the response.
                            this.date = deserialize.read_integer ();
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
                    this.serialize.write_integer (this.date, 0);
                }
                return this.serialize.close ();
            }
            long _date;
            public long date {
                get { return _date; }
                set { this.has_field.set_field (0, true);  this._date = value; }
            }
            public bool HasDate {
                get { return has_field.has_field (0); }
            }
        }
        public class response : SprotoTypeBase {
            static int max_field_count = 7 ;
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
                            // Each decoded entry's uid becomes its key, so after decoding keys
                            // equal uid. A map assembled locally with other keys reaches the
                            // receiver keyed by uid instead.
                            this.rewardList = deserialize.read_map< long, rewardLotteryListInfo> ((rewardLotteryListInfo v) => {
                                return v.uid;
                            });
                            break;
                        case 2:
                            this.isOver = deserialize.read_boolean ();
                            break;
                        case 3:
                            this.date = deserialize.read_integer ();
                            break;
                        case 4:
                            this.getFlg = deserialize.read_boolean ();
                            break;
                        case 5:
                            this.cash = deserialize.read_integer ();
                            break;
                        case 6:
                            // read_obj_list fills a list of EveryRechargeItemList, the same
                            // pattern the lottery responses use for LotteryRewardInfo.
                            this.itemList = deserialize.read_obj_list< EveryRechargeItemList> ();
                            break;
                        default:
                            // Tags 7 and above, or any other unlisted tag, are consumed here so
                            // the fields after them still decode.
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            /// <summary>
            /// Presence, not value, decides what is written. A response with isOK = true, isOver =
            /// false and cash = 0 set writes tags 0, 2 and 5. The receiver sees false and 0 for
            /// isOver and cash with HasIsOver and HasCash true, while date, getFlg, rewardList and
            /// itemList stay unset.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean (this.isOK, 0);
                }
                if (has_field.has_field (1)) {
                    // The dictionary overload of write_obj writes the map, the counterpart of
                    // read_map on tag 1.
                    this.serialize.write_obj< long, rewardLotteryListInfo> (this.rewardList, 1);
                }
                if (has_field.has_field (2)) {
                    this.serialize.write_boolean (this.isOver, 2);
                }
                if (has_field.has_field (3)) {
                    this.serialize.write_integer (this.date, 3);
                }
                if (has_field.has_field (4)) {
                    this.serialize.write_boolean (this.getFlg, 4);
                }
                if (has_field.has_field (5)) {
                    this.serialize.write_integer (this.cash, 5);
                }
                if (has_field.has_field (6)) {
                    this.serialize.write_obj< EveryRechargeItemList> (this.itemList, 6);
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
            Dictionary< long, rewardLotteryListInfo> _rewardList;
            /// <summary>
            /// Null until set or decoded. The setter keeps the caller's dictionary, so later edits
            /// to it change what encode writes.
            /// </summary>
            public Dictionary< long, rewardLotteryListInfo> rewardList {
                get { return _rewardList; }
                set { this.has_field.set_field (1, true);  this._rewardList = value; }
            }
            public bool HasRewardList {
                get { return has_field.has_field (1); }
            }
            bool _isOver;
            public bool isOver {
                get { return _isOver; }
                set { this.has_field.set_field (2, true);  this._isOver = value; }
            }
            public bool HasIsOver {
                get { return has_field.has_field (2); }
            }
            long _date;
            public long date {
                get { return _date; }
                set { this.has_field.set_field (3, true);  this._date = value; }
            }
            public bool HasDate {
                get { return has_field.has_field (3); }
            }
            bool _getFlg;
            /// <summary>
            /// When unset, getFlg reads false just as an explicit false does, and HasGetFlg is what
            /// separates the two.
            /// </summary>
            public bool getFlg {
                get { return _getFlg; }
                set { this.has_field.set_field (4, true);  this._getFlg = value; }
            }
            public bool HasGetFlg {
                get { return has_field.has_field (4); }
            }
            long _cash;
            public long cash {
                get { return _cash; }
                set { this.has_field.set_field (5, true);  this._cash = value; }
            }
            public bool HasCash {
                get { return has_field.has_field (5); }
            }
            List< EveryRechargeItemList> _itemList;
            /// <summary>
            /// Null until set or decoded. Assigning stores the caller's list and marks tag 6
            /// present.
            /// </summary>
            public List< EveryRechargeItemList> itemList {
                get { return _itemList; }
                set { this.has_field.set_field (6, true);  this._itemList = value; }
            }
            public bool HasItemList {
                get { return has_field.has_field (6); }
            }
        }
    }
}
