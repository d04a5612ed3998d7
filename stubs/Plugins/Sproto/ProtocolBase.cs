// Stand-in for the sproto C# runtime's ProtocolBase: the table of messages, filled by the game's
// generated Protocol constructor through Protocol.SetProtocol/SetRequest/SetResponse.
using System;
using System.Collections.Generic;

namespace Sproto
{
    public abstract class ProtocolBase
    {
        public ProtocolTable Protocol { get; } = new ProtocolTable();
    }

    public class ProtocolTable
    {
        private readonly Dictionary<Type, int> tags = new Dictionary<Type, int>();
        private readonly Dictionary<int, Type> requests = new Dictionary<int, Type>();
        private readonly Dictionary<int, Type> responses = new Dictionary<int, Type>();

        // T is the message's tag class (e.g. Protocol.Role_RoleLogin).
        public void SetProtocol<T>(int tag)
        {
            tags[typeof(T)] = tag;
        }

        public void SetRequest<T>(int tag) where T : SprotoTypeBase
        {
            requests[tag] = typeof(T);
        }

        public void SetResponse<T>(int tag) where T : SprotoTypeBase
        {
            responses[tag] = typeof(T);
        }

        internal int Tag(Type protocol)
        {
            int tag;
            if (!tags.TryGetValue(protocol, out tag)) SprotoTypeDeserialize.Fail("unknown protocol " + protocol);
            return tag;
        }

        internal Type Request(int tag)
        {
            Type t;
            return requests.TryGetValue(tag, out t) ? t : null;
        }

        internal Type Response(int tag)
        {
            Type t;
            return responses.TryGetValue(tag, out t) ? t : null;
        }
    }
}
