/*
 * Carries one optional integer, petIndex, as an encodable message. Its setter marks slot 0, encode
 * writes it under tag 0 only when marked, and the byte-array constructor runs decode, which
 * restores petIndex from tag 0.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewPet_AddEggTime
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            /// <summary>
            /// 0 until assigned; whether it is sent depends on its presence slot, not its value.
            /// </summary>
            private long _petIndex;
            public long petIndex {
                get {			
                    return _petIndex;
                }
                set {
                    has_field.set_field(0,true);
                    this._petIndex = value;	
                }
            }
            public bool HasPetIndex {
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
                // Tag 0 fills petIndex, and other tags are skipped until read_tag returns -1.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            petIndex = deserialize.read_integer();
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
                // Setting petIndex = 0 explicitly still writes tag 0 with value 0.
                if (has_field.has_field (0)) {
                    serialize.write_integer (petIndex, 0);
                }
            }
        }
    }
}
