/*
 * Sproto message with two integers, index (tag 0) and num (tag 1). Each setter marks its field
 * present, so encode writes only assigned fields and HasIndex and HasNum report them.
 */
using Sproto;


namespace SprotoType {
    public class thingIndexInfo : global::Sproto.SprotoTypeBase {
        /// <summary>
        /// Two, matching tags 0 and 1.
        /// </summary>
        private static int max_field_count = 2;

        private long _index;
        public long index {
            get {
                return _index;
            }
            set {
                this.has_field.set_field(0, true);
                this._index = value;
            }
        }
        public bool HasIndex {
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

        public thingIndexInfo() : base(max_field_count)
{
        }

        /// <summary>
        /// Decodes immediately, and the default case skips tags other than 0 and 1.
        /// </summary>
        public thingIndexInfo(byte[] buffer) : base(max_field_count, buffer) {
            this.decode();
        }

        protected override void decode() {
            int tag = -1;
            while(-1 != (tag = deserialize.read_tag())) {
        switch (tag) {
        case 0:
            this.index = this.deserialize.read_integer();
            break;
        case 1:
            this.num = this.deserialize.read_integer();
            break;
        default:
            this.deserialize.read_unknow_data();
            break;
        }
    }
        }

        /// <summary>
        /// Writes index, then num, each only when flagged; with neither assigned, the message
        /// carries no fields.
        /// </summary>
        public override int encode(SprotoStream stream) {
    this.serialize.open(stream);
    if (this.has_field.has_field(0)) {
        this.serialize.write_integer(this.index, 0);
    }

    if (this.has_field.has_field(1)) {
        this.serialize.write_integer(this.num, 1);
    }

    return this.serialize.close();
        }
    }
}
