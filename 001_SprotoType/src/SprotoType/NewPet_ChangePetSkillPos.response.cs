/*
 * Carries a boolean isOK and two integers, petIndex and skillIndex, as an encodable message. Slots
 * and tags are 0 for isOK, 1 for petIndex and 2 for skillIndex. These numbers differ from the
 * request class in the same partial class, where petIndex is tag 2 and skillIndex is tag 1. decode
 * assigns through the setters, and encode writes only marked fields in tag order.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewPet_ChangePetSkillPos
    {
        public class response: SprotoTypeBase 
        {
            private static int max_field_count = 3;
            private bool _isOK;
            /// <summary>
            /// petIndex here uses tag 1, not the request's tag 2, so tag numbers cannot be copied
            /// between the two nested classes.
            /// </summary>
            private long _petIndex;
            private long _skillIndex;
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
            public long petIndex {
                get {			
                    return _petIndex;
                }
                set {
                    has_field.set_field(1,true);
                    this._petIndex = value;	
                }
            }
            public bool HasPetIndex {
                get {
                    return has_field.has_field(1);
                }
            }
            public long skillIndex {
                get {			
                    return _skillIndex;
                }
                set {
                    has_field.set_field(2,true);
                    this._skillIndex = value;	
                }
            }
            public bool HasSkillIndex {
                get {
                    return has_field.has_field(2);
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
                // Tag 0 is read as a boolean and tags 1 and 2 as integers. Other tags go to
                // read_unknow_data until read_tag returns -1.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            isOK = deserialize.read_boolean();
                            break;
                        }
                        case 1:{
                            petIndex = deserialize.read_integer();
                            break;
                        }
                        case 2:{
                            skillIndex = deserialize.read_integer();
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
            /// Example: with isOK = true and skillIndex = 5 set, tags 0 and 2 are written. The
            /// receiver then sees petIndex as 0 with HasPetIndex false.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_boolean (isOK, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (petIndex, 1);
                }
                if (has_field.has_field (2)) {
                    serialize.write_integer (skillIndex, 2);
                }
            }
        }
    }
}
