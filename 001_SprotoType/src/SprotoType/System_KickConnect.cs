/*
 * Defines a single request type with one integer reason at tag 0. Its setter marks the presence
 * bit that encode checks, and the buffer constructor decodes immediately. The outer class holds
 * only this request.
 */
namespace SprotoType {
    using Sproto;

public class System_KickConnect
{
    public System_KickConnect() {
    }

    public class request : SprotoTypeBase
    {
        static int max_field_count = 1;
        public request () : base(max_field_count) {}
        public request (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    // Integer tag 0. Any other tag is skipped.
                    case 0: reason = deserialize.read_integer(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    // reason is written only if it was assigned or decoded, so an unset reason
                    // sends nothing.
                    if (has_field.has_field(0)) { serialize.write_integer(reason, 0); }
                    return serialize.close();
                }

        // ------ define fields

                private long _reason;
                public long reason {
                    get { return _reason;}
                    set { 
                        has_field.set_field(0, true);
                        _reason = value;
                    }
                }
                /// <summary>
                /// False means no reason was received, even though reason reads 0.
                /// </summary>
                public bool HasReason {
                    get { return has_field.has_field(0); }
                }
                }

}
}
