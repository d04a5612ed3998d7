/*
 * Carries one optional integer, num, as an encodable message. Its setter marks slot 0, encode
 * writes it under tag 0 only when marked, and decode reads tag 0 back through the setter.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_SendGuildApplyRoleNum
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            /// <summary>
            /// Starts at 0; a num of 0 with HasNum false means the field was absent.
            /// </summary>
            private long _num;
            public long num {
                get {			
                    return _num;
                }
                set {
                    has_field.set_field(0,true);
                    this._num = value;	
                }
            }
            public bool HasNum {
                get {
                    return has_field.has_field(0);
                }
            }
            public request():base(max_field_count){
            }

            public  request(byte[] buffer) : base(max_field_count, buffer){
            	decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // Tag 0 fills num. Other tags go to read_unknow_data, and the loop ends at -1.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            num = deserialize.read_integer();
                            break;
                        }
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
                // Setting num = 0 explicitly still sends tag 0 with value 0.
                if (has_field.has_field (0)) {
                    serialize.write_integer (num, 0);
                }
            }
        }
    }
}
