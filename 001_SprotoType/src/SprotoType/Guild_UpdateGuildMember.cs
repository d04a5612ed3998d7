/*
 * Carries one GuildMemberInfo object as a sproto request at tag 0, in the same shape as the event
 * update message. The presence bit set by the property setter is the only thing encode checks.
 * decode reuses that setter, so decoded messages report HasGuildMemberInfo correctly.
 */
namespace SprotoType
{
    public class Guild_UpdateGuildMember
    {
        public Guild_UpdateGuildMember()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// One presence bit. Tag 0 is the only index used with has_field.
            /// </summary>
            private static int max_field_count = 1;
            private GuildMemberInfo _guildMemberInfo;

            public GuildMemberInfo guildMemberInfo
            {
                get
                {
                    return this._guildMemberInfo;
                }
                set
                {
                    // Any assignment, even of null, counts as present.
                    this.has_field.set_field(0, true);
                    this._guildMemberInfo = value;
                }
            }

            public bool HasGuildMemberInfo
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

                // The loop ends when read_tag yields -1. A buffer with no tag 0 leaves
                // guildMemberInfo null and HasGuildMemberInfo false.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.guildMemberInfo = this.deserialize.read_obj<GuildMemberInfo>();
                            continue;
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
                    // Skipped when the bit is unset, so the receiver can tell "not sent" apart
                    // from any sent value.
                    this.serialize.write_obj(this.guildMemberInfo, 0);
                }

                return this.serialize.close();
            }
        }
    }
}
