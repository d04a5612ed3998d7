/*
 * Carries two optional booleans, isOK and flg, as an encodable message. isOK uses slot and tag 0,
 * and flg uses slot and tag 1. decode sets each field through its setter, so a field present in
 * the bytes reports true from its Has property. encode writes only the marked fields.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_NewGuildSetAutoRecive
    {
        public class response: SprotoTypeBase 
        {
            private static int max_field_count = 2;
            /// <summary>
            /// Both booleans default to false, which looks the same as a transmitted false; check
            /// HasIsOK and HasFlg before relying on them.
            /// </summary>
            private bool _isOK;
            private bool _flg;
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
            public bool flg {
                get {			
                    return _flg;
                }
                set {
                    has_field.set_field(1,true);
                    this._flg = value;	
                }
            }
            public bool HasFlg {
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
                // Tag 0 fills isOK and tag 1 fills flg. Unknown tags pass through
                // read_unknow_data, and a buffer carrying only tag 1 leaves isOK unmarked.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            isOK = deserialize.read_boolean();
                            break;
                        }
                        case 1:{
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

            /// <summary>
            /// Writes in tag order. If only flg was assigned, the output holds tag 1 alone.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_boolean (isOK, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_boolean (flg, 1);
                }
            }
        }
    }
}
