/*
 * Carries two optional booleans, isOK and isOpen, as an encodable message. isOK uses slot and tag
 * 0, and isOpen uses slot and tag 1. decode assigns through the setters, so each decoded field is
 * marked present. encode writes only the marked fields.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewPet_AddEggGrow
    {
        public class response: SprotoTypeBase 
        {
            private static int max_field_count = 2;
            private bool _isOK;
            /// <summary>
            /// Both booleans default to false, the same as a transmitted false; HasIsOK and
            /// HasIsOpen are needed to tell them apart.
            /// </summary>
            private bool _isOpen;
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
            public bool isOpen {
                get {			
                    return _isOpen;
                }
                set {
                    has_field.set_field(1,true);
                    this._isOpen = value;	
                }
            }
            public bool HasIsOpen {
                get {
                    return has_field.has_field(1);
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
                // Tag 0 becomes isOK and tag 1 becomes isOpen. A buffer with only tag 0 leaves
                // isOpen unmarked, and unknown tags are skipped.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            isOK = deserialize.read_boolean();
                            break;
                        }
                        case 1:{
                            isOpen = deserialize.read_boolean();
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

            /// <summary>
            /// Writes in tag order; with only isOpen assigned, the output contains tag 1 alone.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_boolean (isOK, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_boolean (isOpen, 1);
                }
            }
        }
    }
}
