/*
 * Carries a raw byte payload at tag 0 and an ErrorMessage object at tag 1, either or both of which
 * may be present. The payload is moved as opaque binary and is not interpreted here, while the
 * error is decoded and encoded as a nested Sproto object.
 */
namespace SprotoType
{
    public class MessageContent : Sproto.SprotoTypeBase
    {
        private static int max_field_count = 2;

        private byte[] _networkMessage;
        public byte[] networkMessage
        {
            get { return _networkMessage; }
            set { base.has_field.set_field(0, true); _networkMessage = value; }
        }
        public bool HasNetworkMessage
        {
            get { return base.has_field.has_field(0); }
        }

        private ErrorMessage _error;
        public ErrorMessage error
        {
            get { return _error; }
            set { base.has_field.set_field(1, true); _error = value; }
        }
        public bool HasError
        {
            get { return base.has_field.has_field(1); }
        }

        public MessageContent() : base(max_field_count)
        {
        }

        public MessageContent(byte[] buffer) : base(max_field_count, buffer)
        {
            this.decode();
        }

        protected override void decode()
        {
            int tag = -1;
            while (-1 != (tag = base.deserialize.read_tag()))
            {
                switch (tag)
                {
                    case 0:
                        // read_binary yields the payload bytes as they are; any decoding of them
                        // is left to whoever reads networkMessage.
                        this.networkMessage = base.deserialize.read_binary();
                        break;
                    case 1:
                        // read_obj builds the ErrorMessage from its own nested encoding; if tag 1
                        // is absent, error stays null and HasError is false.
                        this.error = base.deserialize.read_obj<ErrorMessage>();
                        break;
                    default:
                        base.deserialize.read_unknow_data();
                        break;
                }
            }
        }

        public override int encode(Sproto.SprotoStream stream)
        {
            base.serialize.open(stream);

            // Both fields can be sent together; a caller must check each Has property rather than
            // assume only one is set.
            if (base.has_field.has_field(0))
                base.serialize.write_binary(this.networkMessage, 0);

            if (base.has_field.has_field(1))
                base.serialize.write_obj(this.error, 1);

            return base.serialize.close();
        }
    }
}
