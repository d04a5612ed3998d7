/*
 * Holds three optional fields and converts them to and from the Sproto wire form: integers uid in
 * tag 0 and index in tag 1, and a string name in tag 2. Setters mark tags present, decode fills
 * fields through those setters, and encode writes only the marked fields in tag order. A receiver
 * can therefore use the Has* getters to tell which of the three arrived.
 */
namespace SprotoType
{
    public class rewardLotteryListInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// name holds the last tag, 2, so the presence set gets 3 slots.
        /// </summary>
        private const int max_field_count = tag_name + 1;
        public rewardLotteryListInfo():
            base(max_field_count) {}
        /// <summary>
        /// The buffer is decoded during construction, so the instance is filled before it is
        /// returned.
        /// </summary>
        public rewardLotteryListInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        protected const int tag_uid = 0;
        private long _uid;
        public long uid{
            get { return _uid; }
            set {
                has_field.set_field (tag_uid, true);
                _uid = value; 
            }
        }
        public bool HasUid{
            get { 
                return has_field.has_field (tag_uid);
            }
        }
        protected const int tag_index = 1;
        private long _index;
        public long index{
            get { return _index; }
            set {
                has_field.set_field (tag_index, true);
                _index = value; 
            }
        }
        public bool HasIndex{
            get { 
                return has_field.has_field (tag_index);
            }
        }
        /// <summary>
        /// The only string field. Its default is null, and assigning null still marks tag 2
        /// present.
        /// </summary>
        protected const int tag_name = 2;
        private string _name;
        public string name{
            get { return _name; }
            set {
                has_field.set_field (tag_name, true);
                _name = value; 
            }
        }
        public bool HasName{
            get { 
                return has_field.has_field (tag_name);
            }
        }
        /// <summary>
        /// Reads tags until read_tag returns -1. Tags 0 and 1 use read_integer and tag 2 uses
        /// read_string, each stored through its property. Other tags go to read_unknow_data.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                case tag_uid:
                    {
                        uid = deserialize.read_integer();
                        break;
                    }
                case tag_index:
                    {
                        index = deserialize.read_integer();
                        break;
                    }
                case tag_name:
                    {
                        name = deserialize.read_string();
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
        /// Writes uid, index and name in that order, each only if present, and returns the result
        /// of serialize.close. Example: with only name set, tag 2 alone is written.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_uid)) {
                serialize.write_integer(uid, tag_uid);
            }
            if (has_field.has_field(tag_index)) {
                serialize.write_integer(index, tag_index);
            }
            if (has_field.has_field(tag_name)) {
                serialize.write_string(name, tag_name);
            }

            return serialize.close();
        }
    }
}
