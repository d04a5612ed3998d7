/*
 * Converts the request and response of a call built around an integer date between properties and
 * Sproto tagged binary. The request sends date on tag 0, and the response returns a success flag
 * on tag 0 with date on tag 1. Property setters record which tags are present, and encode writes
 * just those. The byte-array constructors decode on construction, so the Has properties reflect
 * the received buffer.
 */
using Sproto;

namespace SprotoType {
    public class Lottery_LotteryEveryRechargeBuy {
        public class request : SprotoTypeBase {
            static int max_field_count = 1 ;
            public request() : base(max_field_count) {}
            public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            // date is tag 0 in the request but tag 1 in the response, and each
                            // class keeps its own numbering in decode, encode and the setter
                            // index.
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
                // A request whose date was never set encodes with no fields, and the receiving
                // side then reads HasDate false and date 0.
                if (has_field.has_field (0)) {
                    this.serialize.write_integer (this.date, 0);
                }
                return this.serialize.close ();
            }
            long _date;
            public long date {
                get { return _date; }
                // Any value, 0 included, marks tag 0 present, so an explicit 0 is sent while an
                // unset date is not.
                set { this.has_field.set_field (0, true);  this._date = value; }
            }
            public bool HasDate {
                get { return has_field.has_field (0); }
            }
        }
        public class response : SprotoTypeBase {
            static int max_field_count = 2 ;
            public response() : base(max_field_count) {}
            public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            /// <summary>
            /// Decoding goes through the setters, so after construction from a buffer the Has
            /// properties are true exactly for the known tags found in it.
            /// </summary>
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.isOK = deserialize.read_boolean ();
                            break;
                        case 1:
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
                    this.serialize.write_boolean (this.isOK, 0);
                }
                if (has_field.has_field (1)) {
                    this.serialize.write_integer (this.date, 1);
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
            long _date;
            public long date {
                get { return _date; }
                set { this.has_field.set_field (1, true);  this._date = value; }
            }
            public bool HasDate {
                get { return has_field.has_field (1); }
            }
        }
    }
}
