/*
 * Converts the request and response of a call that sends an item id and count between properties
 * and Sproto tagged binary. The request puts itemId and itemNum on tags 0 and 1. The response puts
 * isOK on tag 0 and the same two fields on tags 1 and 2. Setters record presence in has_field, and
 * encode writes just the recorded tags. Decoding through the byte-array constructor sets the same
 * flags.
 */
using Sproto;

namespace SprotoType {
    public class Lottery_LotteryDepotGet {
        public class request : SprotoTypeBase {
            /// <summary>
            /// Covers tags 0 and 1, while the response's count of 3 covers tags 0 to 2.
            /// </summary>
            static int max_field_count = 2 ;
            public request() : base(max_field_count) {}
            public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    // The loop ends when read_tag returns -1. Unlisted tags are consumed by
                    // read_unknow_data so the next tag can be read.
                    switch (tag) {
                        case 0:
                            this.itemId = deserialize.read_integer ();
                            break;
                        case 1:
                            this.itemNum = deserialize.read_integer ();
                            break;
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                // A request with itemNum set but itemId never set writes tag 1 alone. The receiver
                // then has HasItemId false and itemId 0, which it cannot tell from an explicit 0
                // without the Has check.
                if (has_field.has_field (0)) {
                    this.serialize.write_integer (this.itemId, 0);
                }
                if (has_field.has_field (1)) {
                    this.serialize.write_integer (this.itemNum, 1);
                }
                return this.serialize.close ();
            }
            long _itemId;
            public long itemId {
                get { return _itemId; }
                set { this.has_field.set_field (0, true);  this._itemId = value; }
            }
            public bool HasItemId {
                get { return has_field.has_field (0); }
            }
            long _itemNum;
            public long itemNum {
                get { return _itemNum; }
                set { this.has_field.set_field (1, true);  this._itemNum = value; }
            }
            public bool HasItemNum {
                get { return has_field.has_field (1); }
            }
        }
        public class response : SprotoTypeBase {
            static int max_field_count = 3 ;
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
                            // Here itemId comes from tag 1, not tag 0 as in the request, so tag
                            // numbers cannot be copied between the two classes.
                            this.itemId = deserialize.read_integer ();
                            break;
                        case 2:
                            this.itemNum = deserialize.read_integer ();
                            break;
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            /// <summary>
            /// Output depends on has_field alone. A response decoded from a buffer and encoded
            /// again writes back the known tags that arrived, and no tag outside 0 to 2.
            /// </summary>
            public override int encode (SprotoStream stream) {
                this.serialize.open (stream);
                if (has_field.has_field (0)) {
                    this.serialize.write_boolean (this.isOK, 0);
                }
                if (has_field.has_field (1)) {
                    this.serialize.write_integer (this.itemId, 1);
                }
                if (has_field.has_field (2)) {
                    this.serialize.write_integer (this.itemNum, 2);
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
            long _itemId;
            public long itemId {
                get { return _itemId; }
                // This setter marks index 1, while the request's itemId setter marks index 0. Each
                // index must agree with its own class's decode case and encode check.
                set { this.has_field.set_field (1, true);  this._itemId = value; }
            }
            public bool HasItemId {
                get { return has_field.has_field (1); }
            }
            long _itemNum;
            public long itemNum {
                get { return _itemNum; }
                set { this.has_field.set_field (2, true);  this._itemNum = value; }
            }
            public bool HasItemNum {
                get { return has_field.has_field (2); }
            }
        }
    }
}
