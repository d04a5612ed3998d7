/*
 * Carries one optional integer, page, in a message that can be built in code and encoded, or
 * rebuilt from bytes. Setting page marks presence slot 0. encode writes page under tag 0 only when
 * that slot is marked. The byte-array constructor runs decode, which reads tag 0 back into page
 * through the same setter.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_NewGuildList
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            /// <summary>
            /// Stays 0 until assigned, so a page of 0 does not by itself show that the field was
            /// ever set; HasPage is what tells them apart.
            /// </summary>
            private long _page;
            public long page {
                get {			
                    return _page;
                }
                set {
                    has_field.set_field(0,true);
                    this._page = value;	
                }
            }
            public bool HasPage {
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
                // The loop ends when read_tag returns -1. Every tag other than 0 goes to
                // read_unknow_data, so a buffer carrying extra fields still yields page.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            page = deserialize.read_integer();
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
                if (has_field.has_field (0)) {
                    serialize.write_integer (page, 0);
                }
            }
        }
    }
}
