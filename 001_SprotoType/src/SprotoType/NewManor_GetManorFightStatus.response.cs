/*
 * Defines a message with no fields, since max_field_count is 0. encode opens and closes the
 * serializer with nothing between. decode reads every tag and throws it away with read_unknow_data
 * until read_tag returns -1.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewManor_GetManorFightStatus
    {
        public class response: SprotoTypeBase 
        {
            private static int max_field_count = 0;
            
            public response():base(max_field_count){
            }

            public  response(byte[] buffer) : base(max_field_count, buffer){
            	decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // Without case labels, whatever the buffer holds is skipped.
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
