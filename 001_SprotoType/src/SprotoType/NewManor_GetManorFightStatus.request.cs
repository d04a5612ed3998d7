/*
 * Defines a message with no fields, since max_field_count is 0. encode writes nothing between the
 * serializer's open and close. decode discards every tag through read_unknow_data until read_tag
 * gives -1.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewManor_GetManorFightStatus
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
                // All tags land in default, so decoding leaves no state on this object.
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
