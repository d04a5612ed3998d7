/*
 * Carries one optional boolean, flg, as an encodable message. Its setter marks slot 0, encode
 * writes it under tag 0 only when marked, and decode reads tag 0 back through the setter.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_NewGuildSetAutoRecive
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            /// <summary>
            /// False by default, so HasFlg is the only way to tell an unset flg from one set to
            /// false.
            /// </summary>
            private bool _flg;
            public bool flg {
                get {			
                    return _flg;
                }
                set {
                    has_field.set_field(0,true);
                    this._flg = value;	
                }
            }
            public bool HasFlg {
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
                // Reads tags until -1. Tag 0 becomes flg and every other tag is skipped.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            flg = deserialize.read_boolean();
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
                // Assigning flg = false still marks the slot, so false is written; never assigning
                // it writes nothing.
                if (has_field.has_field (0)) {
                    serialize.write_boolean (flg, 0);
                }
            }
        }
    }
}
