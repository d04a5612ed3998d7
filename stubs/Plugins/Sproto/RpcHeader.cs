// Part of the sproto runtime stand-in: the header in front of every RPC message, encoded like
// the game's SprotoType.package (tag 0 type, tag 1 session, both optional). A request carries its
// type; a response carries only the session of the request it answers.
namespace Sproto
{
    internal class RpcHeader : SprotoTypeBase
    {
        public long? type;
        public long? session;

        public RpcHeader() : base(2) {}

        protected override void decode()
        {
            int tag;
            while (-1 != (tag = deserialize.read_tag()))
            {
                if (tag == 0) type = deserialize.read_integer();
                else if (tag == 1) session = deserialize.read_integer();
                else deserialize.read_unknow_data();
            }
        }

        public override int encode(SprotoStream stream)
        {
            serialize.open(stream);
            if (type.HasValue) serialize.write_integer(type.Value, 0);
            if (session.HasValue) serialize.write_integer(session.Value, 1);
            return serialize.close();
        }
    }
}
