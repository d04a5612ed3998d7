/*
 * Wraps a single nested GuildEventInfo object as a one-field sproto request at tag 0. Assigning
 * the property sets the field's presence bit, and encode writes the object only when that bit is
 * set. The byte-array constructor decodes immediately through the same setter.
 */
namespace SprotoType
{
    public class Guild_UpdateGuildEvent
    {
        public Guild_UpdateGuildEvent()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// One presence bit, used only at index 0.
            /// </summary>
            private static int max_field_count = 1;
            private GuildEventInfo _guildEventInfo;

            public GuildEventInfo guildEventInfo
            {
                get
                {
                    return this._guildEventInfo;
                }
                set
                {
                    // The bit is set for any assignment, including null, so presence means a value
                    // was assigned, not that it is non-null.
                    this.has_field.set_field(0, true);
                    this._guildEventInfo = value;
                }
            }

            public bool HasGuildEventInfo
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }

            public request() : base(request.max_field_count)
            { }

            public request(byte[] buffer) : base(request.max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag;

                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            // read_obj builds the nested object from the stream, and the setter
                            // then marks tag 0 present.
                            this.guildEventInfo = this.deserialize.read_obj<GuildEventInfo>();
                            continue;
                        // Tags other than 0 go to read_unknow_data and are not kept.
                        default:
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                if (this.has_field.has_field(0))
                {
                    // An instance that never had guildEventInfo assigned encodes with no fields at
                    // all.
                    this.serialize.write_obj(this.guildEventInfo, 0);
                }

                return this.serialize.close();
            }
        }
    }
}
