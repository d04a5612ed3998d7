/*
 * Carries one optional integer, manorId, as an encodable message. Its setter marks slot 0, encode
 * writes it under tag 0 only when marked, and the byte-array constructor runs decode, which sets
 * manorId back from tag 0.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_NewGuildWarp
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            /// <summary>
            /// 0 until assigned; HasManorId, not the value, shows whether it was sent.
            /// </summary>
            private long _manorId;
            public long manorId {
                get {			
                    return _manorId;
                }
                set {
                    has_field.set_field(0,true);
                    this._manorId = value;	
                }
            }
            public bool HasManorId {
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
                // Tag 0 fills manorId, and other tags are skipped until read_tag returns -1.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            manorId = deserialize.read_integer();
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
                // An explicit manorId = 0 is still written, because the check is on the presence
                // slot rather than the value.
                if (has_field.has_field (0)) {
                    serialize.write_integer (manorId, 0);
                }
            }
        }
    }
}
