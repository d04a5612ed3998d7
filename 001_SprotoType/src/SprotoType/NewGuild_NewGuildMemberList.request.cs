/*
 * Carries two optional integers, beginIndex and lastIndex, as an encodable message. The setters
 * mark slots 0 and 1, which are also the tags written by SerializeToStream and matched in decode.
 * Because decode assigns through those setters, a field decoded from bytes reports true from its
 * Has property, and a field absent from the bytes keeps its default of 0.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewGuild_NewGuildMemberList
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 2;
            /// <summary>
            /// Stays 0 until set; with HasBeginIndex false, a read of 0 means "not sent" rather
            /// than index 0.
            /// </summary>
            private long _beginIndex;
            private long _lastIndex;
            public long beginIndex {
                get {			
                    return _beginIndex;
                }
                set {
                    has_field.set_field(0,true);
                    this._beginIndex = value;	
                }
            }
            public bool HasBeginIndex {
                get {
                    return has_field.has_field(0);
                }
            }
            public long lastIndex {
                get {			
                    return _lastIndex;
                }
                set {
                    has_field.set_field(1,true);
                    this._lastIndex = value;	
                }
            }
            public bool HasLastIndex {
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
                // Tag 0 goes to beginIndex and tag 1 goes to lastIndex. Other tags are skipped,
                // and the loop stops at -1 from read_tag.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            beginIndex = deserialize.read_integer();
                            break;
                        }
                        case 1:{
                            lastIndex = deserialize.read_integer();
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
            /// Example: after setting beginIndex = 0 and lastIndex = 20, both tags are written,
            /// including the explicit 0. If only lastIndex is set, tag 0 is left out and the
            /// receiver's HasBeginIndex is false.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_integer (beginIndex, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (lastIndex, 1);
                }
            }
        }
    }
}
