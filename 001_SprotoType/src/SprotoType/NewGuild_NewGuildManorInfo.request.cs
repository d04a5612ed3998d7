/*
 * Defines a message with no fields, since max_field_count is 0. encode opens and closes the
 * serializer with nothing written in between. decode consumes every tag it meets through
 * read_unknow_data, so any buffer content is read and discarded.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_NewGuildManorInfo
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 0;
            
            public request():base(max_field_count){
            }

            public  request(byte[] buffer) : base(max_field_count, buffer){
            	decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // With no case labels, every tag lands in default and is skipped until read_tag
                // returns -1.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            public override int encode(SprotoStream stream) 
	        {
                this.serialize.open (stream);
                SerializeToStream ();
                return this.serialize.close ();
            }

            private void SerializeToStream()
            {
            }
        }
    }
}
