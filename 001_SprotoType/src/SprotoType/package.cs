/*
 * Carries two optional integers, type in tag 0 and session in tag 1, and converts them to and from
 * the Sproto wire form. Setters record presence, decode fills fields through those setters, and
 * encode writes only the fields marked present. Either field can therefore be absent: a message
 * with no session set encodes tag 0 alone.
 */
namespace SprotoType
{
    public class package : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// session holds the last tag, 1, so the presence set has 2 slots.
        /// </summary>
        private const int max_field_count = tag_session + 1;
        public package():
            base(max_field_count) {}
        public package(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        protected const int tag_type = 0;
        private long _type;
        public long type{
            get { return _type; }
            set {
                has_field.set_field (tag_type, true);
                _type = value; 
            }
        }
        public bool HasType{
            get { 
                return has_field.has_field (tag_type);
            }
        }
        protected const int tag_session = 1;
        private long _session;
        public long session{
            get { return _session; }
            set {
                has_field.set_field (tag_session, true);
                _session = value; 
            }
        }
        public bool HasSession{
            get { 
                return has_field.has_field (tag_session);
            }
        }
        /// <summary>
        /// Reads tags until read_tag returns -1. Tags 0 and 1 go to their properties and mark them
        /// present. Any other tag is passed to read_unknow_data.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                case tag_type:
                    {
                        type = deserialize.read_integer();
                        break;
                    }
                case tag_session:
                    {
                        session = deserialize.read_integer();
                        break;
                    }
                default:
                    {
                        deserialize.read_unknow_data();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes type and then session, each only if set, and returns what serialize.close
        /// reports.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_type)) {
                serialize.write_integer(type, tag_type);
            }
            if (has_field.has_field(tag_session)) {
                serialize.write_integer(session, tag_session);
            }

            return serialize.close();
        }
    }
}
