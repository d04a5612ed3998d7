/*
 * Converts a Sproto request with no fields, and a response holding a success flag and a map of
 * LotteryRewardInfo entries, between properties and tagged binary. Decoding rebuilds the map from
 * the entries on tag 1, taking each key from the entry's own itemId. encode writes the dictionary
 * back on the same tag when it is marked present.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    public class Lottery_LotteryDepotInfo {
        public class request : SprotoTypeBase {
            /// <summary>
            /// With no fields, encode writes nothing between open and close, and decode just skips
            /// whatever tags the buffer holds.
            /// </summary>
            static int max_field_count = 0 ;
            public request() : base(max_field_count) {}
            public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                return this.serialize.close ();
            }
        }
        public class response : SprotoTypeBase {
            static int max_field_count = 2 ;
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
                            // The lambda supplies each entry's key, so after decoding every key
                            // equals its entry's itemId. A dictionary built by hand with keys that
                            // differ from itemId comes back keyed by itemId after a round trip.
                            this.depotInfo = deserialize.read_map< long, LotteryRewardInfo> ((LotteryRewardInfo v) => {
                                return v.itemId;
                            });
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
                    this.serialize.write_boolean (this.isOK, 0);
                }
                if (has_field.has_field (1)) {
                    // The two-argument write_obj overload takes the dictionary, the counterpart of
                    // read_map in decode.
                    this.serialize.write_obj< long, LotteryRewardInfo> (this.depotInfo, 1);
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
            Dictionary< long, LotteryRewardInfo> _depotInfo;
            /// <summary>
            /// Null until set or decoded. The setter stores the caller's dictionary itself, so
            /// edits made to it afterwards are what the next encode sees.
            /// </summary>
            public Dictionary< long, LotteryRewardInfo> depotInfo {
                get { return _depotInfo; }
                set { this.has_field.set_field (1, true);  this._depotInfo = value; }
            }
            public bool HasDepotInfo {
                get { return has_field.has_field (1); }
            }
        }
    }
}
