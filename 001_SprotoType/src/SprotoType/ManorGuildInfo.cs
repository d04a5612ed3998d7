/*
 * A two-field record on Sproto.SprotoTypeBase pairing an integer manor id at tag 0 with a guild
 * name string at tag 1. Setters mark presence, encode writes only present fields, and the buffer
 * constructor decodes at once, skipping unknown tags.
 */
namespace SprotoType
{
    public class ManorGuildInfo : Sproto.SprotoTypeBase
    {
        private static int max_field_count = 2;

        private long _manorId;
        public long manorId
        {
            get { return _manorId; }
            set { base.has_field.set_field(0, true); _manorId = value; }
        }
        public bool HasManorId
        {
            get { return base.has_field.has_field(0); }
        }

        private string _guildName;
        public string guildName
        {
            get { return _guildName; }
            // Assigning any string, even an empty one, marks tag 1 present, so encode writes it.
            set { base.has_field.set_field(1, true); _guildName = value; }
        }
        public bool HasGuildName
        {
            get { return base.has_field.has_field(1); }
        }

        public ManorGuildInfo() : base(max_field_count)
        {
        }

        public ManorGuildInfo(byte[] buffer) : base(max_field_count, buffer)
        {
            this.decode();
        }

        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = base.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.manorId = base.deserialize.read_integer();
                        break;
                    case 1:
                        // A later tag 1 in the same buffer replaces this string; there is no
                        // merging.
                        this.guildName = base.deserialize.read_string();
                        break;
                    default:
                        base.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        public override int encode(Sproto.SprotoStream stream)
        {
            base.serialize.open(stream);

            if (base.has_field.has_field(0))
                base.serialize.write_integer(this.manorId, 0);

            // Leaving guildName unassigned omits tag 1 entirely, so a receiver sees HasGuildName
            // false rather than an empty name.
            if (base.has_field.has_field(1))
                base.serialize.write_string(this.guildName, 1);

            return base.serialize.close();
        }
    }
}
