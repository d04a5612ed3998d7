/*
 * Sproto message with two integers, type (tag 0) and session (tag 1). Each setter marks its tag in
 * has_field, so encode writes only fields that were assigned, including ones assigned 0. The
 * byte[] constructor decodes immediately, reading tags until read_tag returns -1 and skipping any
 * tag it does not know, so buffers with extra fields still decode.
 */
using Sproto;

namespace SprotoType {
    public class Package : global::Sproto.SprotoTypeBase {
        private static int max_field_count = 2;

        private long _type;
        public long type {
            get {
                return _type;
            }
            set {
                this.has_field.set_field(0, true);
                this._type = value;
            }
        }
        public bool HasType {
            get {
                return this.has_field.has_field(0);
            }
        }

        private long _session;
        public long session {
            get {
                return _session;
            }
            set {
                this.has_field.set_field(1, true);
                this._session = value;
            }
        }
        public bool HasSession {
            get {
                return this.has_field.has_field(1);
            }
        }

        /// <summary>
        /// Starts with both fields absent.
        /// </summary>
        public Package() : base(max_field_count)
{
        }

        public Package(byte[] buffer) : base(max_field_count, buffer) {
            this.decode();
        }

        /// <summary>
        /// Assigning through the setters rather than the backing fields is what marks each decoded
        /// field present.
        /// </summary>
        protected override void decode() {
            int tag = -1;
            while(-1 != (tag = deserialize.read_tag())) {
        switch (tag) {
        case 0:
            this.type = this.deserialize.read_integer();
            break;
        case 1:
            this.session = this.deserialize.read_integer();
            break;
        default:
            this.deserialize.read_unknow_data();
            break;
        }
    }
        }

        /// <summary>
        /// Writes present fields in ascending tag order between serialize.open and serialize.close,
        /// and returns what close reports.
        /// </summary>
        public override int encode(SprotoStream stream) {
    this.serialize.open(stream);
    if (this.has_field.has_field(0)) {
        this.serialize.write_integer(this.type, 0);
    }

    if (this.has_field.has_field(1)) {
        this.serialize.write_integer(this.session, 1);
    }

    return this.serialize.close();
        }
    }
}
