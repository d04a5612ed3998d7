/*
 * Wraps a single optional boolean, isOK, as an encodable message. Its setter marks slot 0, encode
 * writes it under tag 0 only when marked, and decode reads tag 0 back through the setter.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_NewGuildManorGift
    {
        public class response: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            /// <summary>
            /// A missing field and an explicit false both read as false here; only HasIsOK
            /// separates them.
            /// </summary>
            private bool _isOK;
            public bool isOK {
                get {			
                    return _isOK;
                }
                set {
                    has_field.set_field(0,true);
                    this._isOK = value;	
                }
            }
            public bool HasIsOK {
                get {
                    return has_field.has_field(0);
                }
            }
            public response():base(max_field_count){
            }

            public  response(byte[] buffer) : base(max_field_count, buffer){
            	decode();
            }
            protected override void decode()
            {
                int tag = -1;
                // Reads until read_tag returns -1. Tag 0 becomes isOK and anything else is
                // skipped, so unknown fields never stop the decode.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            isOK = deserialize.read_boolean();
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
                    serialize.write_boolean (isOK, 0);
                }
            }
        }
    }
}
