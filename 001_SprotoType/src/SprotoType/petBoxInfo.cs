/*
 * Holds five optional fields and converts them to and from the Sproto wire form: a nested PetInfo
 * in tag 0, three integers in tags 1, 3 and 4, and a string in tag 2. Setters record presence in
 * the base class's has_field set, and the buffer constructor runs decode, which fills fields
 * through those setters. encode writes only the fields marked present, in tag order, and hands the
 * nested PetInfo to the serializer as an embedded object.
 */
namespace SprotoType
{
    public class petBoxInfo : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// level has the highest tag, 4, so the presence set gets 5 slots.
        /// </summary>
        private const int max_field_count = tag_level + 1;
        public petBoxInfo():
            base(max_field_count) {}
        public petBoxInfo(byte[] buffer):
            base(max_field_count, buffer)
        {
            // Decoding happens inside the constructor, including building the nested PetInfo when
            // tag 0 is present.
            decode ();
        }
        /// <summary>
        /// The only nested-object field. Its default is null and it stays unset until it is
        /// assigned or decoded.
        /// </summary>
        protected const int tag_petInfo = 0;
        private PetInfo _petInfo;
        /// <summary>
        /// Stores the reference that is passed in. Assigning it marks tag 0 present whatever the
        /// value.
        /// </summary>
        public PetInfo petInfo{
            get { return _petInfo; }
            set {
                has_field.set_field (tag_petInfo, true);
                _petInfo = value; 
            }
        }
        public bool HasPetInfo{
            get { 
                return has_field.has_field (tag_petInfo);
            }
        }
        protected const int tag_date = 1;
        private long _date;
        public long date{
            get { return _date; }
            set {
                has_field.set_field (tag_date, true);
                _date = value; 
            }
        }
        public bool HasDate{
            get { 
                return has_field.has_field (tag_date);
            }
        }
        /// <summary>
        /// A string field placed between integer tags. Its default is null, so use HasExtra to see
        /// whether it was set.
        /// </summary>
        protected const int tag_extra = 2;
        private string _extra;
        public string extra{
            get { return _extra; }
            set {
                has_field.set_field (tag_extra, true);
                _extra = value; 
            }
        }
        public bool HasExtra{
            get { 
                return has_field.has_field (tag_extra);
            }
        }
        protected const int tag_getFame = 3;
        private long _getFame;
        public long getFame{
            get { return _getFame; }
            set {
                has_field.set_field (tag_getFame, true);
                _getFame = value; 
            }
        }
        public bool HasGetFame{
            get { 
                return has_field.has_field (tag_getFame);
            }
        }
        protected const int tag_level = 4;
        private long _level;
        public long level{
            get { return _level; }
            set {
                has_field.set_field (tag_level, true);
                _level = value; 
            }
        }
        public bool HasLevel{
            get { 
                return has_field.has_field (tag_level);
            }
        }
        /// <summary>
        /// Reads tags until read_tag returns -1 and assigns each known field through its property,
        /// which marks it present. A repeated tag replaces the earlier value. Unknown tags go to
        /// read_unknow_data.
        /// </summary>
        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                case tag_petInfo:
                    {
                        // read_obj<PetInfo> returns a PetInfo built from the embedded data for tag
                        // 0. Reading a different type here would not match what encode writes with
                        // write_obj.
                        petInfo = deserialize.read_obj<PetInfo>();
                        break;
                    }
                case tag_date:
                    {
                        date = deserialize.read_integer();
                        break;
                    }
                case tag_extra:
                    {
                        extra = deserialize.read_string();
                        break;
                    }
                case tag_getFame:
                    {
                        getFame = deserialize.read_integer();
                        break;
                    }
                case tag_level:
                    {
                        level = deserialize.read_integer();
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
        /// Writes present fields in tag order 0 to 4 and returns the result of serialize.close.
        /// Example: with only date and level set, only tags 1 and 4 are written and petInfo is not
        /// touched.
        /// </summary>
        public override int encode(Sproto.SprotoStream stream) {
            serialize.open(stream);

            if (has_field.has_field(tag_petInfo)) {
                // The nested object goes through write_obj with tag 0, which pairs with
                // read_obj<PetInfo> in decode.
                serialize.write_obj(petInfo, tag_petInfo);
            }
            if (has_field.has_field(tag_date)) {
                serialize.write_integer(date, tag_date);
            }
            if (has_field.has_field(tag_extra)) {
                serialize.write_string(extra, tag_extra);
            }
            if (has_field.has_field(tag_getFame)) {
                serialize.write_integer(getFame, tag_getFame);
            }
            if (has_field.has_field(tag_level)) {
                serialize.write_integer(level, tag_level);
            }

            return serialize.close();
        }
    }
}
