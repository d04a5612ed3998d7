/*
 * Defines the request and response messages for Other_GetRechargeUrl as Sproto objects. The
 * request sends three integers: tradeId, itemIndex and payMode. The response returns two strings,
 * url and tradeNo, plus tradeId and payMode again as integers. Tags are numbered separately in
 * each message, so tradeId is tag 0 in the request but tag 2 in the response. As in the other
 * messages, setters flag tags, encode writes only flagged tags, and the buffer constructors decode
 * through the setters.
 */
namespace SprotoType {
    public class Other_GetRechargeUrl {
        public Other_GetRechargeUrl() {
        }
        public class request : Sproto.SprotoTypeBase {
            /// <summary>
            /// Equal to the three request tags, 0 to 2.
            /// </summary>
            private static int max_field_count = 3;
            private long _tradeId;
            private long _itemIndex;
            private long _payMode;
            public long tradeId {
                get {
                    return _tradeId;
                }
                // Flags tag 0; this is the request-side numbering of tradeId.
                set {
                    base.has_field.set_field(0, true);
                    _tradeId = value;
                }
            }
            public bool HasTradeId {
                get {
                    return base.has_field.has_field(0);
                }
            }
            public long itemIndex {
                get {
                    return _itemIndex;
                }
                set {
                    base.has_field.set_field(1, true);
                    _itemIndex = value;
                }
            }
            public bool HasItemIndex {
                get {
                    return base.has_field.has_field(1);
                }
            }
            /// <summary>
            /// An integer on tag 2; decode and encode both treat it as an integer, so changing its
            /// type means changing all three places.
            /// </summary>
            public long payMode {
                get {
                    return _payMode;
                }
                set {
                    base.has_field.set_field(2, true);
                    _payMode = value;
                }
            }
            public bool HasPayMode {
                get {
                    return base.has_field.has_field(2);
                }
            }
            public request() : 
                    base(max_field_count) {
            }
            /// <summary>
            /// The base constructor receives the buffer first, then decode fills the properties
            /// from it.
            /// </summary>
            public request(byte[] buffer) : 
                    base(max_field_count, buffer) {
                this.decode();
            }
            /// <summary>
            /// Reads tags until read_tag returns -1, sends tags 0 to 2 through the integer setters
            /// and skips any unknown tag.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while ((-1 != (tag = this.deserialize.read_tag()))) {
                    switch (tag) {
                        case 0:
                            this.tradeId = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.itemIndex = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.payMode = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes flagged fields in tag order. With tradeId = 12 and payMode = 1 set but
            /// itemIndex untouched, the output holds tags 0 and 2 only.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if (this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.tradeId, 0);
                }
                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.itemIndex, 1);
                }
                if (this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.payMode, 2);
                }
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Reply message with tag 0 url, 1 tradeNo, 2 tradeId and 3 payMode.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            /// <summary>
            /// Matches the four response tags, 0 to 3.
            /// </summary>
            private static int max_field_count = 4;
            private string _url;
            private string _tradeNo;
            private long _tradeId;
            private long _payMode;
            /// <summary>
            /// String field; the getter returns null until it is assigned or decoded.
            /// </summary>
            public string url {
                get {
                    return _url;
                }
                set {
                    base.has_field.set_field(0, true);
                    _url = value;
                }
            }
            public bool HasUrl {
                get {
                    return base.has_field.has_field(0);
                }
            }
            public string tradeNo {
                get {
                    return _tradeNo;
                }
                set {
                    base.has_field.set_field(1, true);
                    _tradeNo = value;
                }
            }
            public bool HasTradeNo {
                get {
                    return base.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Tag 2 here versus tag 0 in the request. The two messages are matched by property,
            /// not by tag number, so copying tradeId from request to response must go through the
            /// properties.
            /// </summary>
            public long tradeId {
                get {
                    return _tradeId;
                }
                set {
                    base.has_field.set_field(2, true);
                    _tradeId = value;
                }
            }
            public bool HasTradeId {
                get {
                    return base.has_field.has_field(2);
                }
            }
            public long payMode {
                get {
                    return _payMode;
                }
                set {
                    base.has_field.set_field(3, true);
                    _payMode = value;
                }
            }
            public bool HasPayMode {
                get {
                    return base.has_field.has_field(3);
                }
            }
            public response() : 
                    base(max_field_count) {
            }
            /// <summary>
            /// Decodes during construction, so HasUrl and the other flags already reflect the
            /// received fields.
            /// </summary>
            public response(byte[] buffer) : 
                    base(max_field_count, buffer) {
                this.decode();
            }
            /// <summary>
            /// Tags 0 and 1 are read with read_string and tags 2 and 3 with read_integer. The
            /// reader chosen for each tag must match the writer encode uses for that tag, or the
            /// two sides disagree on the field's type.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while ((-1 != (tag = this.deserialize.read_tag()))) {
                    switch (tag) {
                        case 0:
                            this.url = this.deserialize.read_string();
                            break;
                        case 1:
                            this.tradeNo = this.deserialize.read_string();
                            break;
                        case 2:
                            this.tradeId = this.deserialize.read_integer();
                            break;
                        case 3:
                            this.payMode = this.deserialize.read_integer();
                            break;
                        // Unknown tags are skipped so that any extra fields in the reply do not
                        // stop decoding.
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Strings go through write_string and integers through write_integer, each only when
            /// flagged. A reply with only url set carries just tag 0.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if (this.has_field.has_field(0)) {
                    this.serialize.write_string(this.url, 0);
                }
                if (this.has_field.has_field(1)) {
                    this.serialize.write_string(this.tradeNo, 1);
                }
                if (this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.tradeId, 2);
                }
                if (this.has_field.has_field(3)) {
                    this.serialize.write_integer(this.payMode, 3);
                }
                return this.serialize.close();
            }
        }
    }
}
