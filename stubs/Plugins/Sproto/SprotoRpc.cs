// Stand-in for the sproto C# runtime's SprotoRpc. A message on the wire is the zero-packed
// (SprotoPack) concatenation of an RpcHeader and the message body. Invoke writes a request
// {type = tag, session}; when it has a session and the remote side declares a response type, the
// session is remembered, so that Dispatch decodes the matching response {session} with that type.
// Dispatch decodes a request with this side's request type for its tag.
using System;
using System.Collections.Generic;

namespace Sproto
{
    public class SprotoRpc
    {
        private readonly ProtocolBase protocol;
        private readonly Dictionary<long, Type> sessions = new Dictionary<long, Type>();
        private readonly SprotoPack pack = new SprotoPack();

        public SprotoRpc(ProtocolBase protocol)
        {
            this.protocol = protocol;
        }

        public RpcRequest Attach(ProtocolBase remote)
        {
            return new RpcRequest(this, remote);
        }

        public RpcInfo Dispatch(byte[] data, int offset = 0)
        {
            byte[] unpacked = pack.unpack(offset == 0 ? data : data[offset..]);
            RpcHeader header = new RpcHeader();
            int bodyAt = header.init(unpacked, 0, unpacked.Length);
            RpcInfo info = new RpcInfo { session = header.session };
            if (header.type.HasValue)
            {
                info.tag = (int)header.type.Value;
                info.requestObj = Decode(protocol.Protocol.Request(info.tag.Value), unpacked, bodyAt);
                Type response = protocol.Protocol.Response(info.tag.Value);
                if (header.session.HasValue && response != null)
                    info.Response = obj => Pack(new RpcHeader { session = header.session }, obj);
                return info;
            }
            if (!header.session.HasValue) SprotoTypeDeserialize.Fail("message with neither type nor session");
            Type type;
            lock (sessions)
            {
                if (!sessions.TryGetValue(header.session.Value, out type))
                    SprotoTypeDeserialize.Fail("unknown session " + header.session.Value);
                sessions.Remove(header.session.Value);
            }
            info.responseObj = Decode(type, unpacked, bodyAt);
            return info;
        }

        private static SprotoTypeBase Decode(Type type, byte[] data, int offset)
        {
            if (type == null) return null;
            SprotoTypeBase obj = (SprotoTypeBase)Activator.CreateInstance(type);
            obj.init(data, offset, data.Length - offset);
            return obj;
        }

        private byte[] Pack(RpcHeader header, SprotoTypeBase body)
        {
            SprotoStream stream = new SprotoStream();
            header.encode(stream);
            if (body != null) body.encode(stream);
            return pack.pack(stream.ToArray());
        }

        public class RpcRequest
        {
            private readonly SprotoRpc rpc;
            private readonly ProtocolBase remote;

            internal RpcRequest(SprotoRpc rpc, ProtocolBase remote)
            {
                this.rpc = rpc;
                this.remote = remote;
            }

            // T is the message's tag class; a null session asks for no response.
            public byte[] Invoke<T>(SprotoTypeBase request = null, long? session = null)
            {
                int tag = remote.Protocol.Tag(typeof(T));
                Type response = remote.Protocol.Response(tag);
                if (session.HasValue && response != null)
                    lock (rpc.sessions) rpc.sessions[session.Value] = response;
                return rpc.Pack(new RpcHeader { type = tag, session = session }, request);
            }
        }

        public class RpcInfo
        {
            public int? tag;
            public long? session;
            public SprotoTypeBase requestObj;
            public SprotoTypeBase responseObj;
            // Set for a request that has a session and a response type: encodes the answer.
            public Func<SprotoTypeBase, byte[]> Response;
        }
    }
}
