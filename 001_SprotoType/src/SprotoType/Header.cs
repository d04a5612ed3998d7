/*
 * Describes a message header with three optional fields: a 64-bit uid at tag 0, and two strings,
 * deviceType at tag 1 and clientVersion at tag 2. Unlike the request types here, it is a top-level
 * SprotoTypeBase, not nested in an outer class. Setters flag presence. decode reads the strings
 * with read_string and the integer with read_integer, and encode emits only flagged fields.
 */
namespace SprotoType
{
    public class Header : Sproto.SprotoTypeBase
    {
        /// <summary>
        /// Three presence bits, indexed 0 to 2 to match the tags used in decode and encode.
        /// </summary>
        private static int max_field_count = 3;
        private long _uid;

        public long uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                // uid = 0 still counts as set and is encoded.
                this.has_field.set_field(0, true);
                this._uid = value;
            }
        }

        public bool HasUid
        {
            get
            {
                return this.has_field.has_field(0);
            }
        }

        private string _deviceType;

        public string deviceType
        {
            get
            {
                return this._deviceType;
            }
            set
            {
                // An empty string or null still sets the bit, and whatever the setter received is
                // what write_string gets.
                this.has_field.set_field(1, true);
                this._deviceType = value;
            }
        }

        public bool HasDeviceType
        {
            get
            {
                return this.has_field.has_field(1);
            }
        }

        private string _clientVersion;

        public string clientVersion
        {
            get
            {
                return this._clientVersion;
            }
            set
            {
                this.has_field.set_field(2, true);
                this._clientVersion = value;
            }
        }

        public bool HasClientVersion
        {
            get
            {
                return this.has_field.has_field(2);
            }
        }

        public Header() : base(Header.max_field_count)
        { }

        /// <summary>
        /// Decoding happens in the constructor, so a Header built from bytes is ready to read. One
        /// built with the parameterless constructor has no fields marked.
        /// </summary>
        public Header(byte[] buffer) : base(Header.max_field_count, buffer)
        {
            this.decode();
        }

        protected override void decode()
        {
            int tag;

            // Tags are matched by number, not by position. A buffer carrying only tag 2 sets
            // clientVersion and leaves uid at 0 with HasUid false.
            while (-1 != (tag = this.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        this.uid = this.deserialize.read_integer();
                        continue;
                    case 1:
                        this.deviceType = this.deserialize.read_string();
                        continue;
                    case 2:
                        this.clientVersion = this.deserialize.read_string();
                        continue;
                    default:
                        this.deserialize.read_unknow_data();
                        continue;
                }
            }
        }

        public override int encode(Sproto.SprotoStream stream)
        {
            // open must come before any write, and close ends the message. The writes follow
            // increasing tag order 0, 1, 2.
            this.serialize.open(stream);

            if (this.has_field.has_field(0))
            {
                this.serialize.write_integer(this.uid, 0);
            }

            if (this.has_field.has_field(1))
            {
                this.serialize.write_string(this.deviceType, 1);
            }

            if (this.has_field.has_field(2))
            {
                this.serialize.write_string(this.clientVersion, 2);
            }

            return this.serialize.close();
        }
    }
}
