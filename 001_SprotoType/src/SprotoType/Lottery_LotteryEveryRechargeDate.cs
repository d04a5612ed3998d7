/*
 * Converts a Sproto request with no fields, and a response holding a success flag and a list of
 * integer dates, between properties and tagged binary. The response decodes the list on tag 1 with
 * read_integer_list. It writes the list back with the list overload of write_integer, guarded by
 * the same has_field bit the setter marks.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    public class Lottery_LotteryEveryRechargeDate {
        public class request : SprotoTypeBase {
            /// <summary>
            /// No fields, so encode emits an empty struct and decode skips every tag it finds.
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
                            // read_integer_list yields a List<long>. If tag 1 is absent, the
                            // property stays null and HasDateList stays false.
                            this.dateList = deserialize.read_integer_list ();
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
                    // write_integer is passed the whole list here, a different overload from the
                    // single-value one, so tag 1 is written as an integer array.
                    this.serialize.write_integer (this.dateList, 1);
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
            List<long> _dateList;
            public List<long> dateList {
                get { return _dateList; }
                // The setter keeps the caller's list object, so changes made to it after
                // assignment show up in the next encode.
                set { this.has_field.set_field (1, true);  this._dateList = value; }
            }
            public bool HasDateList {
                get { return has_field.has_field (1); }
            }
        }
    }
}
