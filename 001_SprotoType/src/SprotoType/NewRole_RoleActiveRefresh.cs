/*
 * Defines only a request class, with no fields and no response type alongside it. Its encode emits
 * an empty message, and its decode skips every tag in the input.
 */
namespace SprotoType
{
    using Sproto;

    public class NewRole_RoleActiveRefresh
    {
        public class request : Sproto.SprotoTypeBase
        {
            private static int max_field_count = 0;
			
            public request() : base(max_field_count)
            {
            }

            public request(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        default:
                            // Every tag lands here because the message declares no fields, so any
                            // data present is read past and dropped.
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }
			
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                return this.serialize.close();
            }
        }
    }
}
