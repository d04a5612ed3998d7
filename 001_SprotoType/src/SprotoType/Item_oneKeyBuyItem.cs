/*
 * Encodes and decodes a request/response pair as Sproto structs, converting between typed
 * properties and tagged binary fields. Setting a property records its tag in the base class's
 * has_field set. encode walks the tags in ascending order and writes just the recorded ones. The
 * byte-array constructor runs decode at once, so a message built from a buffer reports through its
 * Has properties which fields arrived. The request holds two integers on tags 0 and 1, and the
 * response holds one boolean on tag 0.
 */
using Sproto;

namespace SprotoType {
    public class Item_oneKeyBuyItem {
        public class request : SprotoTypeBase {
            /// <summary>
            /// Passed to the base constructor and kept equal to the number of tags handled below (0
            /// and 1). A new field needs this raised along with a new decode case, an encode branch
            /// and a setter index.
            /// </summary>
            static int max_field_count = 2 ;
            public request() : base(max_field_count) {}
            public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                // read_tag returns -1 once no fields remain. A tag not listed falls to the default
                // branch, where read_unknow_data consumes that field's data so the loop can read
                // the next tag.
                while (-1 != (tag = deserialize.read_tag ())) {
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
                // Unset fields are left out of the output. For example, a request with only
                // itemNum = 5 set writes tag 1 alone, and the receiver then sees HasItemId false
                // and itemId 0.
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
                // The index given to set_field must match the decode case and the encode check for
                // this field. Assigning any value, 0 included, marks the field present.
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
        /// <summary>
        /// The response numbers its tags independently of the request, so its tag 0 is a boolean
        /// rather than itemId.
        /// </summary>
        public class response : SprotoTypeBase {
            static int max_field_count = 1 ;
            public response() : base(max_field_count) {}
            public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
            protected override void decode () {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
                        case 0:
                            this.isOK = deserialize.read_boolean ();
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
        }
    }
}
