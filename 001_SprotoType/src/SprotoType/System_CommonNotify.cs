/*
 * Defines a one-way notification message with an integer type at tag 0 and a nested
 * CommonNotifyArg object at tag 1. Setters mark presence bits, encode writes only marked fields,
 * and the buffer constructor decodes straight away.
 */
namespace SprotoType {
    using Sproto;

public class System_CommonNotify
{
    public System_CommonNotify() {
    }

    public class request : SprotoTypeBase
    {
        static int max_field_count = 2;
        public request () : base(max_field_count) {}
        public request (byte[] buffer) : base(max_field_count, buffer) { decode();}
        protected override void decode() {
            int tag = -1;
            while (-1 != (tag = deserialize.read_tag())) {
                switch (tag) {
                    case 0: notifyType = deserialize.read_integer(); break;
                    // The nested object is decoded by read_obj into a CommonNotifyArg, and the
                    // loop then resumes at the next tag.
                    case 1: notifyArg = deserialize.read_obj<CommonNotifyArg>(); break;
                    default: deserialize.read_unknow_data(); break;
                }
            }
        }

        // ------ base function

                public override int encode(SprotoStream stream) {
                    serialize.open(stream);
                    if (has_field.has_field(0)) { serialize.write_integer(notifyType, 0); }
                    // Written with write_obj only when the bit is set. Assigning null still sets
                    // it.
                    if (has_field.has_field(1)) { serialize.write_obj(notifyArg, 1); }
                    return serialize.close();
                }

        // ------ define fields

                private long _notifyType;
                public long notifyType {
                    get { return _notifyType;}
                    set { 
                        has_field.set_field(0, true);
                        _notifyType = value;
                    }
                }
                public bool HasNotifyType {
                    get { return has_field.has_field(0); }
                }
                private CommonNotifyArg _notifyArg;
                public CommonNotifyArg notifyArg {
                    get { return _notifyArg;}
                    set { 
                        // Assigning stores the object reference, so later changes to that object
                        // show up when encode runs.
                        has_field.set_field(1, true);
                        _notifyArg = value;
                    }
                }
                public bool HasNotifyArg {
                    get { return has_field.has_field(1); }
                }
                }

}
}
