/*
 * Sproto message with integers id (tag 0) and num (tag 1) and a boolean bind (tag 2). Setters flag
 * presence and encode writes only flagged fields. decode, run by the byte[] constructor, assigns
 * through the setters until read_tag returns -1.
 */
using Sproto;
namespace SprotoType {
    public class thingInfo : global::Sproto.SprotoTypeBase {
        private static int max_field_count = 3;

        private long _id;
        public long id {
            get {
                return _id;
            }
            set {
                this.has_field.set_field(0, true);
                this._id = value;
            }
        }
        public bool HasId {
            get {
                return this.has_field.has_field(0);
            }
        }

        private long _num;
        public long num {
            get {
                return _num;
            }
            set {
                this.has_field.set_field(1, true);
                this._num = value;
            }
        }
        public bool HasNum {
            get {
                return this.has_field.has_field(1);
            }
        }

        /// <summary>
        /// bind defaults to false, and HasBind tells an explicit false apart from a value never
        /// set.
        /// </summary>
        private bool _bind;
        public bool bind {
            get {
                return _bind;
            }
            set {
                this.has_field.set_field(2, true);
                this._bind = value;
            }
        }
        public bool HasBind {
            get {
                return this.has_field.has_field(2);
            }
        }

        public thingInfo() : base(max_field_count)
{
        }

        public thingInfo(byte[] buffer) : base(max_field_count, buffer) {
            this.decode();
        }

        protected override void decode() {
            int tag = -1;
            while(-1 != (tag = deserialize.read_tag())) {
        switch (tag) {
        case 0:
            this.id = this.deserialize.read_integer();
            break;
        case 1:
            this.num = this.deserialize.read_integer();
            break;
        case 2:
            // Tag 2 is read with read_boolean, not read_integer, matching write_boolean in encode.
            this.bind = this.deserialize.read_boolean();
            break;
        // Unknown tags are consumed and dropped.
        default:
            this.deserialize.read_unknow_data();
            break;
        }
    }
        }

        public override int encode(SprotoStream stream) {
    this.serialize.open(stream);
    if (this.has_field.has_field(0)) {
        this.serialize.write_integer(this.id, 0);
    }

    if (this.has_field.has_field(1)) {
        this.serialize.write_integer(this.num, 1);
    }

    // Written only when assigned, so an unset bind is absent on the wire rather than sent as
    // false.
    if (this.has_field.has_field(2)) {
        this.serialize.write_boolean(this.bind, 2);
    }

    return this.serialize.close();
        }
    }
}
