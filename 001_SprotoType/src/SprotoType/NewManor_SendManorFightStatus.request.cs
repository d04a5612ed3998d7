/*
 * Carries two optional integers, status and leftTime, as an encodable message. status uses
 * presence slot and tag 0, and leftTime uses slot and tag 1. The byte-array constructor runs
 * decode, which assigns through the setters, so decoded fields report true from their Has
 * properties. SerializeToStream writes only marked fields.
 */
using Sproto;
namespace SprotoType
{
    public partial class NewManor_SendManorFightStatus
    {
        public class request: SprotoTypeBase 
        {
            private static int max_field_count = 2;
            private long _status;
            /// <summary>
            /// Defaults to 0, which is indistinguishable by value from a transmitted 0; HasLeftTime
            /// tells them apart.
            /// </summary>
            private long _leftTime;
            public long status {
                get {			
                    return _status;
                }
                set {
                    has_field.set_field(0,true);
                    this._status = value;	
                }
            }
            public bool HasStatus {
                get {
                    return has_field.has_field(0);
                }
            }
            public long leftTime {
                get {			
                    return _leftTime;
                }
                set {
                    has_field.set_field(1,true);
                    this._leftTime = value;	
                }
            }
            public bool HasLeftTime {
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
                // Tag 0 becomes status and tag 1 becomes leftTime. Unknown tags are skipped, so a
                // buffer with tags 0, 4 and 1 still sets both fields.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag){
                        case 0:{
                            status = deserialize.read_integer();
                            break;
                        }
                        case 1:{
                            leftTime = deserialize.read_integer();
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
            /// Example: with status = 2 set and leftTime never set, only tag 0 is written. The
            /// receiver then reads leftTime as 0 with HasLeftTime false.
            /// </summary>
            private void SerializeToStream()
            {
                if (has_field.has_field (0)) {
                    serialize.write_integer (status, 0);
                }
                if (has_field.has_field (1)) {
                    serialize.write_integer (leftTime, 1);
                }
            }
        }
    }
}
