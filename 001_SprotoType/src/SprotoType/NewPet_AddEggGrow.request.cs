/*
 * Carries two optional integers, petIndex and mItemId, as an encodable message. petIndex uses slot
 * and tag 0, and mItemId uses slot and tag 1. decode sets each field found in the bytes through
 * its setter, and encode writes only the fields whose slots are marked, in tag order.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewPet_AddEggGrow
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 2;
            private long _petIndex;
            /// <summary>
            /// 0 until assigned; HasMItemId shows whether a 0 here was actually sent.
            /// </summary>
            private long _mItemId;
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
            public long mItemId {
                get {			
                    return _mItemId;
                }
                set {
                    has_field.set_field(1,true);
                    this._mItemId = value;	
                }
            }
            public bool HasMItemId {
                get {
                    return has_field.has_field(1);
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
                // Tag 0 fills petIndex and tag 1 fills mItemId. Other tags pass through
                // read_unknow_data until read_tag returns -1.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            petIndex = deserialize.read_integer();
                            break;
                        }
                        case 1:{
                            mItemId = deserialize.read_integer();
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
            /// Writes the marked fields in tag order. An explicit petIndex = 0 is still written,
            /// while an unset mItemId is left out.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_integer (petIndex, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (mItemId, 1);
                }
            }
        }
    }
}
