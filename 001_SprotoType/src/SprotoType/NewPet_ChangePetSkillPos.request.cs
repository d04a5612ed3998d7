/*
 * Carries three optional integers, toPos, skillIndex and petIndex, as an encodable message. Their
 * presence slots and tags are 0, 1 and 2, in that order. These numbers are shared by the setters,
 * the decode switch and SerializeToStream, so changing one place without the others would send or
 * read a value under the wrong field. decode assigns through the setters, leaving each decoded
 * field marked present.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewPet_ChangePetSkillPos
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 3;
            private long _toPos;
            private long _skillIndex;
            /// <summary>
            /// Each integer defaults to 0, so an unsent field reads 0; the Has properties show
            /// which values were actually sent.
            /// </summary>
            private long _petIndex;
            public long toPos {
                get {			
                    return _toPos;
                }
                set {
                    has_field.set_field(0,true);
                    this._toPos = value;	
                }
            }
            public bool HasToPos {
                get {
                    return has_field.has_field(0);
                }
            }
            public long skillIndex {
                get {			
                    return _skillIndex;
                }
                set {
                    has_field.set_field(1,true);
                    this._skillIndex = value;	
                }
            }
            public bool HasSkillIndex {
                get {
                    return has_field.has_field(1);
                }
            }
            public long petIndex {
                get {			
                    return _petIndex;
                }
                set {
                    has_field.set_field(2,true);
                    this._petIndex = value;	
                }
            }
            public bool HasPetIndex {
                get {
                    return has_field.has_field(2);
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
                // Tag 0 becomes toPos, tag 1 becomes skillIndex and tag 2 becomes petIndex.
                // Unknown tags are skipped, and a field whose tag is missing stays at 0 and
                // unmarked.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            toPos = deserialize.read_integer();
                            break;
                        }
                        case 1:{
                            skillIndex = deserialize.read_integer();
                            break;
                        }
                        case 2:{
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

            /// <summary>
            /// Writes the marked fields in tag order 0, 1, 2. Example: setting petIndex = 4 and
            /// toPos = 1 writes tag 0 with 1 and tag 2 with 4, and leaves out tag 1.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_integer (toPos, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (skillIndex, 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_integer (petIndex, 2);
                }
            }
        }
    }
}
