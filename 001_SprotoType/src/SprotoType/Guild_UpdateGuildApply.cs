/*
 * Holds a two-field sproto request: an integer opType at tag 0 and a nested GuildApplyInfo object
 * at tag 1. Each property setter records that field's presence in has_field. decode fills the
 * properties from a byte buffer tag by tag, and encode writes back only the fields whose presence
 * bit is set. No response type is declared here.
 */
namespace SprotoType
{
    /// <summary>
    /// The outer class only groups the request type, and its own constructor holds no state.
    /// </summary>
    public class Guild_UpdateGuildApply
    {
        public Guild_UpdateGuildApply()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Number of presence bits passed to the base class. It must cover every tag index used
            /// below (0 and 1 here), so adding a field means raising it.
            /// </summary>
            private static int max_field_count = 2;
            private long _opType;

            public long opType
            {
                get
                {
                    return this._opType;
                }
                set
                {
                    // Marks tag 0 as present even when the value is 0. An explicit 0 is therefore
                    // encoded, while a never-set opType is left out.
                    this.has_field.set_field(0, true);
                    this._opType = value;
                }
            }

            public bool HasOpType
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }

            private GuildApplyInfo _guildApplyInfo;

            public GuildApplyInfo guildApplyInfo
            {
                get
                {
                    return this._guildApplyInfo;
                }
                set
                {
                    this.has_field.set_field(1, true);
                    this._guildApplyInfo = value;
                }
            }

            public bool HasGuildApplyInfo
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }

            public request() : base(request.max_field_count)
            { }

            /// <summary>
            /// Decodes at once. The base receives the buffer and decode() then assigns fields
            /// through the setters, so every field read from the buffer also reports its Has...
            /// property as true.
            /// </summary>
            public request(byte[] buffer) : base(request.max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag;

                // read_tag returns -1 once no tags remain. The switch accepts tags in any order,
                // and a repeated tag overwrites the earlier value.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            this.opType = this.deserialize.read_integer();
                            continue;
                        case 1:
                            this.guildApplyInfo = this.deserialize.read_obj<GuildApplyInfo>();
                            continue;
                        default:
                            // Any other tag is handed to read_unknow_data, nothing is stored for
                            // it, and the loop continues with the next tag.
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);

                // Example: a request with only opType = 3 set writes tag 0 alone. guildApplyInfo
                // is skipped, and the receiver sees HasGuildApplyInfo false.
                if (this.has_field.has_field(0))
                {
                    this.serialize.write_integer(this.opType, 0);
                }

                if (this.has_field.has_field(1))
                {
                    this.serialize.write_obj(this.guildApplyInfo, 1);
                }

                return this.serialize.close();
            }
        }
    }
}
