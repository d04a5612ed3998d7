/*
 * Defines the request and response messages for Other_GetPetSkillFromItem as Sproto objects. The
 * request carries three integers, petIndex, itemIndex and skillBattleId, on tags 0 to 2; the
 * response carries one boolean, isOK, on tag 0. Setters flag their tag in has_field, and encode
 * writes only flagged tags. The buffer constructors decode through the setters, so a decoded
 * object re-encodes the same tags it was read with.
 */
namespace SprotoType {
    public class Other_GetPetSkillFromItem {
        public Other_GetPetSkillFromItem() {
        }
        public class request : Sproto.SprotoTypeBase {
            /// <summary>
            /// Matches the three tags, 0 to 2, used below.
            /// </summary>
            private static int max_field_count = 3;
            private long _petIndex;
            private long _itemIndex;
            private long _skillBattleId;
            public long petIndex {
                get {
                    return _petIndex;
                }
                set {
                    base.has_field.set_field(0, true);
                    _petIndex = value;
                }
            }
            public bool HasPetIndex {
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
            /// Setting this flags tag 2. If it is left unset, encode omits the field entirely
            /// instead of sending 0.
            /// </summary>
            public long skillBattleId {
                get {
                    return _skillBattleId;
                }
                set {
                    base.has_field.set_field(2, true);
                    _skillBattleId = value;
                }
            }
            public bool HasSkillBattleId {
                get {
                    return base.has_field.has_field(2);
                }
            }
            public request() : 
                    base(max_field_count) {
            }
            /// <summary>
            /// Decodes right after the base constructor has taken the buffer, so the object arrives
            /// with every received field flagged.
            /// </summary>
            public request(byte[] buffer) : 
                    base(max_field_count, buffer) {
                this.decode();
            }
            /// <summary>
            /// Loops until read_tag returns -1, reading tags 0 to 2 as integers and skipping any
            /// other tag.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while ((-1 != (tag = this.deserialize.read_tag()))) {
                    switch (tag) {
                        case 0:
                            this.petIndex = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.itemIndex = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.skillBattleId = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
            /// <summary>
            /// Writes only the flagged tags; a request with just petIndex = 4 set produces a
            /// message holding tag 0 alone.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if (this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.petIndex, 0);
                }
                if (this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.itemIndex, 1);
                }
                if (this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.skillBattleId, 2);
                }
                return this.serialize.close();
            }
        }
        public class response : Sproto.SprotoTypeBase {
            /// <summary>
            /// A single field, tag 0.
            /// </summary>
            private static int max_field_count = 1;
            private bool _isOK;
            /// <summary>
            /// Setting false still marks the field present, so HasIsOK tells an explicit false
            /// apart from a reply in which the field never arrived.
            /// </summary>
            public bool isOK {
                get {
                    return _isOK;
                }
                set {
                    base.has_field.set_field(0, true);
                    _isOK = value;
                }
            }
            public bool HasIsOK {
                get {
                    return base.has_field.has_field(0);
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
            /// Uses an if with continue in place of a switch, with the same effect: tag 0 is read
            /// as a boolean and every other tag is skipped by read_unknow_data.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while ((-1 != (tag = this.deserialize.read_tag()))) {
                    if ((tag == 0)) {
                        this.isOK = this.deserialize.read_boolean();
                        continue;
                    }
                    this.deserialize.read_unknow_data();
                }
            }
            /// <summary>
            /// If isOK was never set, the encoded message has no fields; setting it to either false
            /// or true writes tag 0.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if (this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.isOK, 0);
                }
                return this.serialize.close();
            }
        }
    }
}
