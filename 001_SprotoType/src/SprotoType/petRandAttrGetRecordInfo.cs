/*
 * Holds four optional integers, hp, gj, fy and mj in tags 0 to 3, and converts them to and from
 * the Sproto wire form. Each setter marks its tag present in the base class's has_field set. The
 * buffer constructor runs decode, which fills fields through those setters, and encode writes only
 * the marked fields in tag order.
 */
namespace SprotoType
{
    public class petRandAttrGetRecordInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// mj holds the last tag, 3, so the presence set gets 4 slots.
        /// </summary>
        private const int max_field_count = tag_mj + 1;
        public petRandAttrGetRecordInfo():
            base(max_field_count) {}
        /// <summary>
        /// The object is decoded during construction, and any of the four fields can be absent
        /// afterwards.
        /// </summary>
        public petRandAttrGetRecordInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        /// <summary>
        /// The four fields take consecutive tags from 0 and all use the integer reader and writer.
        /// </summary>
        protected const int tag_hp = 0;
        private long _hp;
        /// <summary>
        /// Assigning 0 still marks the field present, so 0 is encoded once it has been set.
        /// </summary>
        public long hp{
            get { return _hp; }
            set {
                has_field.set_field (tag_hp, true);
                _hp = value; 
            }
        }
        public bool HasHp{
            get { 
                return has_field.has_field (tag_hp);
            }
        }
        protected const int tag_gj = 1;
        private long _gj;
        public long gj{
            get { return _gj; }
            set {
                has_field.set_field (tag_gj, true);
                _gj = value; 
            }
        }
        public bool HasGj{
            get { 
                return has_field.has_field (tag_gj);
            }
        }
        protected const int tag_fy = 2;
        private long _fy;
        public long fy{
            get { return _fy; }
            set {
                has_field.set_field (tag_fy, true);
                _fy = value; 
            }
        }
        public bool HasFy{
            get { 
                return has_field.has_field (tag_fy);
            }
        }
        protected const int tag_mj = 3;
        private long _mj;
        public long mj{
            get { return _mj; }
            set {
                has_field.set_field (tag_mj, true);
                _mj = value; 
            }
        }
        public bool HasMj{
            get { 
                return has_field.has_field (tag_mj);
            }
        }
        /// <summary>
        /// Reads tags until read_tag returns -1. Tags 0 to 3 are stored through their properties
        /// and become present, a repeated tag replaces the earlier value, and other tags go to
        /// read_unknow_data.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                case tag_hp:
                    {
                        hp = deserialize.read_integer();
                        break;
                    }
                case tag_gj:
                    {
                        gj = deserialize.read_integer();
                        break;
                    }
                case tag_fy:
                    {
                        fy = deserialize.read_integer();
                        break;
                    }
                case tag_mj:
                    {
                        mj = deserialize.read_integer();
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
        /// Writes each present field with write_integer in tag order and returns the result of
        /// serialize.close. Example: with only gj and mj set, only tags 1 and 3 are written.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_hp)) {
                serialize.write_integer(hp, tag_hp);
            }
            if (has_field.has_field(tag_gj)) {
                serialize.write_integer(gj, tag_gj);
            }
            if (has_field.has_field(tag_fy)) {
                serialize.write_integer(fy, tag_fy);
            }
            if (has_field.has_field(tag_mj)) {
                serialize.write_integer(mj, tag_mj);
            }

            return serialize.close();
        }
    }
}
