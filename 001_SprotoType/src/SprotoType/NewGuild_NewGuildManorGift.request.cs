/*
 * Carries two optional integers, manorId and itemId, as an encodable message. Setters mark slot 0
 * for manorId and slot 1 for itemId. SerializeToStream writes each marked field under the matching
 * tag. The byte-array constructor calls decode, which sets the fields back through those setters.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_NewGuildManorGift
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 2;
            private long _manorId;
            /// <summary>
            /// Defaults to 0. Whether it goes out on the wire depends only on its presence slot,
            /// not on its value.
            /// </summary>
            private long _itemId;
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
            public long itemId {
                get {			
                    return _itemId;
                }
                set {
                    has_field.set_field(1,true);
                    this._itemId = value;	
                }
            }
            public bool HasItemId {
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
                // Tag 0 fills manorId and tag 1 fills itemId. A repeated tag simply overwrites the
                // earlier value, and any other tag is consumed by read_unknow_data.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            manorId = deserialize.read_integer();
                            break;
                        }
                        case 1:{
                            itemId = deserialize.read_integer();
                            break;
                        }
                        default:
                            deserialize.read_unknow_data ();
                            break;
                    }
                }
            }
            /// <summary>
            /// open must come before SerializeToStream, because the writes there go through the
            /// same serializer. The return value is whatever serialize.close reports.
            /// </summary>
            public override int encode(SprotoStream stream) 
	        {
                this.serialize.open (stream);
                SerializeToStream ();
                return this.serialize.close ();
            }

            private void SerializeToStream()
            {
                // Setting manorId = 0 explicitly still marks slot 0, so tag 0 with value 0 is
                // written; leaving it unset writes nothing for it.
                if (has_field.has_field (0)) {
                    serialize.write_integer (manorId, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (itemId, 1);
                }
            }
        }
    }
}
