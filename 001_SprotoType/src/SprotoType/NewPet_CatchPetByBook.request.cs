/*
 * Carries one optional integer, petId, as an encodable message. The setter marks slot 0, encode
 * writes it under tag 0 when marked, and the byte-array constructor calls decode, which sets petId
 * from tag 0.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewPet_CatchPetByBook
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 1;
            /// <summary>
            /// Starts at 0; HasPetId, not the value, shows whether the field was present.
            /// </summary>
            private long _petId;
            public long petId {
                get {			
                    return _petId;
                }
                set {
                    has_field.set_field(0,true);
                    this._petId = value;	
                }
            }
            public bool HasPetId {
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
                // Tag 0 fills petId. Other tags go to read_unknow_data, and the loop stops at -1.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            petId = deserialize.read_integer();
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
                // An explicitly assigned 0 is still written, since the check is on the slot rather
                // than the value.
                if (has_field.has_field (0)) {
                    serialize.write_integer (petId, 0);
                }
            }
        }
    }
}
