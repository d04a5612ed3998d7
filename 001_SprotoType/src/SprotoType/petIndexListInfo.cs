/*
 * Holds an integer petIndex in tag 0 and a boolean isAddScore in tag 1, and converts them to and
 * from the Sproto wire form. Setters mark fields present, decode fills fields through those
 * setters, and encode writes only the marked ones. A false isAddScore that was explicitly set is
 * therefore encoded, while an unset one is omitted.
 */
namespace SprotoType
{
    public class petIndexListInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// isAddScore has the highest tag, 1, so there are 2 presence slots.
        /// </summary>
        private const int max_field_count = tag_isAddScore + 1;
        public petIndexListInfo():
            base(max_field_count) {}
        public petIndexListInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            decode ();
        }
        protected const int tag_petIndex = 0;
        private long _petIndex;
        public long petIndex{
            get { return _petIndex; }
            set {
                has_field.set_field (tag_petIndex, true);
                _petIndex = value; 
            }
        }
        public bool HasPetIndex{
            get { 
                return has_field.has_field (tag_petIndex);
            }
        }
        /// <summary>
        /// The boolean field. HasIsAddScore is the only way to tell an explicit false from the
        /// default false.
        /// </summary>
        protected const int tag_isAddScore = 1;
        private bool _isAddScore;
        public bool isAddScore{
            get { return _isAddScore; }
            set {
                has_field.set_field (tag_isAddScore, true);
                _isAddScore = value; 
            }
        }
        public bool HasIsAddScore{
            get { 
                return has_field.has_field (tag_isAddScore);
            }
        }
        /// <summary>
        /// Reads tags until read_tag returns -1. Tag 0 uses read_integer, tag 1 uses read_boolean,
        /// and any other tag goes to read_unknow_data.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                case tag_petIndex:
                    {
                        petIndex = deserialize.read_integer();
                        break;
                    }
                case tag_isAddScore:
                    {
                        isAddScore = deserialize.read_boolean();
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
        /// Writes petIndex with write_integer and isAddScore with write_boolean, each only if
        /// present, then returns what serialize.close reports.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_petIndex)) {
                serialize.write_integer(petIndex, tag_petIndex);
            }
            if (has_field.has_field(tag_isAddScore)) {
                serialize.write_boolean(isAddScore, tag_isAddScore);
            }

            return serialize.close();
        }
    }
}
