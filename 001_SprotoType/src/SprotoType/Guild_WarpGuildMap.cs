/*
 * Defines an empty request and an empty response for one exchange. Both declare zero fields, so
 * the message itself, not its body, is what gets sent. Their encode methods open and close the
 * serializer without writing anything. decode passes every tag it meets to read_unknow_data.
 */
namespace SprotoType
{
    public class Guild_WarpGuildMap
    {
        public Guild_WarpGuildMap()
        {
        }

        public class request : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Zero presence bits. There is no field to set, so has_field is never consulted.
            /// </summary>
            private static int max_field_count = 0;

            public request() : base(request.max_field_count)
            { }

            public request(byte[] buffer) : base(request.max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag;

                // Every tag in the buffer, for instance from a peer that sends fields, falls
                // through to read_unknow_data.
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                // open followed directly by close produces a message with no fields, and close's
                // return value is passed back unchanged.
                this.serialize.open(stream);

                return this.serialize.close();
            }
        }

        public class response : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 0;

            public response() : base(response.max_field_count)
            { }

            public response(byte[] buffer) : base(response.max_field_count, buffer)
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
                        default:
                            this.deserialize.read_unknow_data();
                            continue;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream)
            {
                // Same as request.encode: the serializer is opened and closed with no writes in
                // between.
                this.serialize.open(stream);

                return this.serialize.close();
            }
        }
    }
}
