/*
 * Defines the request and response messages for Other_GetNewShopGoodByIndex as Sproto objects that
 * convert between typed properties and tagged binary fields. Each property setter records its
 * field number in the inherited has_field flags. encode writes only the flagged fields, in tag
 * order, and the byte-array constructor fills an object by running decode over the buffer. The
 * request carries integer and string fields, and the response can also hold nested ItemInfo and
 * PetInfo objects. Each field's setter, decode case and encode branch share one tag number, and
 * all three must stay in step.
 */
namespace SprotoType {
    /// <summary>
    /// Serves only as a container for the nested request and response types; its constructor does
    /// nothing.
    /// </summary>
    public class Other_GetNewShopGoodByIndex {
        public Other_GetNewShopGoodByIndex() {
        }
        /// <summary>
        /// Outgoing message with tag 0 type, 1 uniqueIndex, 2 extra and 3 sellerRid.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            /// <summary>
            /// Passed to the base constructor as the field count, so it must equal the number of
            /// tags, 0 to 3 here; adding a field means raising it.
            /// </summary>
            private static int max_field_count = 4;
            private long _type;
            private long _uniqueIndex;
            private string _extra;
            private long _sellerRid;
            public long type {
                get {
                    return _type;
                }
                // Any assignment, even the default 0, marks tag 0 present. A request with type = 0
                // therefore still sends the field, while one whose type was never assigned omits
                // it.
                set {
                    base.has_field.set_field(0, true);
                    _type = value;
                }
            }
            /// <summary>
            /// Separates an unset field from one set to 0, since the getter returns 0 in both
            /// cases.
            /// </summary>
            public bool HasType {
                get {
                    return base.has_field.has_field(0);
                }
            }
            public long uniqueIndex {
                get {
                    return _uniqueIndex;
                }
                set {
                    base.has_field.set_field(1, true);
                    _uniqueIndex = value;
                }
            }
            public bool HasUniqueIndex {
                get {
                    return base.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Reference field: the getter returns null until the property is assigned or decoded.
            /// </summary>
            public string extra {
                get {
                    return _extra;
                }
                set {
                    base.has_field.set_field(2, true);
                    _extra = value;
                }
            }
            public bool HasExtra {
                get {
                    return base.has_field.has_field(2);
                }
            }
            public long sellerRid {
                get {
                    return _sellerRid;
                }
                set {
                    base.has_field.set_field(3, true);
                    _sellerRid = value;
                }
            }
            public bool HasSellerRid {
                get {
                    return base.has_field.has_field(3);
                }
            }
            /// <summary>
            /// Creates an empty message with no field flagged, ready to be filled in and encoded.
            /// </summary>
            public request() : 
                    base(max_field_count) {
            }
            /// <summary>
            /// The buffer goes only to the base constructor, so decode reads through the
            /// deserializer the base set up from it. C# runs the base constructor first, which
            /// guarantees decode starts only after that setup.
            /// </summary>
            public request(byte[] buffer) : 
                    base(max_field_count, buffer) {
                this.decode();
            }
            /// <summary>
            /// Reads tag after tag until read_tag returns -1. Each value goes through its property
            /// setter, so decoded fields end up flagged exactly as if the caller had set them, and
            /// re-encoding sends the same tags.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while ((-1 != (tag = this.deserialize.read_tag()))) {
                    switch (tag) {
                        case 0:
                            this.type = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.uniqueIndex = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.extra = this.deserialize.read_string();
                            break;
                        case 3:
                            this.sellerRid = this.deserialize.read_integer();
                            break;
                        // Tags above 3 are skipped with read_unknow_data instead of stopping the
                        // loop, so a message carrying extra fields still decodes the known ones.
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Opens the serializer on the stream, writes each flagged field with its tag, and
            /// returns the value close reports. For example, a request with only uniqueIndex = 7
            /// and sellerRid = 9 set writes tags 1 and 3 and nothing for type or extra.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if (this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.type, 0);
                }
                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.uniqueIndex, 1);
                }
                if (this.has_field.has_field(2)) {
                    this.serialize.write_string(this.extra, 2);
                }
                if (this.has_field.has_field(3)) {
                    this.serialize.write_integer(this.sellerRid, 3);
                }
                return this.serialize.close();
            }
        }
        /// <summary>
        /// Reply message with tag 0 type, 1 itemInfo, 2 petInfo, 3 currency and 4 price;
        /// max_field_count of 5 matches these five tags.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private static int max_field_count = 5;
            private long _type;
            private ItemInfo _itemInfo;
            private PetInfo _petInfo;
            private long _currency;
            private long _price;
            public long type {
                get {
                    return _type;
                }
                set {
                    base.has_field.set_field(0, true);
                    _type = value;
                }
            }
            public bool HasType {
                get {
                    return base.has_field.has_field(0);
                }
            }
            /// <summary>
            /// Nested object field. decode builds it with read_obj&lt;ItemInfo&gt;, and encode
            /// hands the object to write_obj under tag 1.
            /// </summary>
            public ItemInfo itemInfo {
                get {
                    return _itemInfo;
                }
                set {
                    base.has_field.set_field(1, true);
                    _itemInfo = value;
                }
            }
            public bool HasItemInfo {
                get {
                    return base.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Same pattern as itemInfo but on tag 2, read with read_obj&lt;PetInfo&gt;.
            /// </summary>
            public PetInfo petInfo {
                get {
                    return _petInfo;
                }
                set {
                    base.has_field.set_field(2, true);
                    _petInfo = value;
                }
            }
            public bool HasPetInfo {
                get {
                    return base.has_field.has_field(2);
                }
            }
            public long currency {
                get {
                    return _currency;
                }
                set {
                    base.has_field.set_field(3, true);
                    _currency = value;
                }
            }
            public bool HasCurrency {
                get {
                    return base.has_field.has_field(3);
                }
            }
            public long price {
                get {
                    return _price;
                }
                set {
                    base.has_field.set_field(4, true);
                    _price = value;
                }
            }
            public bool HasPrice {
                get {
                    return base.has_field.has_field(4);
                }
            }
            public response() : 
                    base(max_field_count) {
            }
            public response(byte[] buffer) : 
                    base(max_field_count, buffer) {
                this.decode();
            }
            /// <summary>
            /// Same loop as the request's decode, except tags 1 and 2 are read as whole nested
            /// objects instead of integers. Unknown tags above 4 are skipped.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while ((-1 != (tag = this.deserialize.read_tag()))) {
                    switch (tag) {
                        case 0:
                            this.type = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.itemInfo = this.deserialize.read_obj<ItemInfo>();
                            break;
                        case 2:
                            this.petInfo = this.deserialize.read_obj<PetInfo>();
                            break;
                        case 3:
                            this.currency = this.deserialize.read_integer();
                            break;
                        case 4:
                            this.price = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Only the setters that ran decide whether itemInfo, petInfo, both or neither are
            /// written, so a reply can carry any combination of the two nested objects.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if (this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.type, 0);
                }
                if (this.has_field.has_field(1)) {
                    this.serialize.write_obj(this.itemInfo, 1);
                }
                if (this.has_field.has_field(2)) {
                    this.serialize.write_obj(this.petInfo, 2);
                }
                if (this.has_field.has_field(3)) {
                    this.serialize.write_integer(this.currency, 3);
                }
                if (this.has_field.has_field(4)) {
                    this.serialize.write_integer(this.price, 4);
                }
                return this.serialize.close();
            }
        }
    }
}
