/*
 * A client and a server SprotoRpc share one Protocol and exchange messages as bytes, each inner
 * message wrapped in a GateMessage and DES-encrypted with a fixed key. ClientSend builds the wire
 * bytes and uses two sessions per call from a counter kept per test instance. Serve unwraps a
 * request on the server, and ClientReceive unwraps what reaches the client. The tests check
 * session numbering, matching of replies to the type of their own request, one-time use of a
 * session, and the round trip of nested lists, maps, large and negative integers and unset fields.
 */
using System.Collections.Generic;
using System.Text;
using Sproto;
using SprotoType;
using Xunit;

// The client side does what SocketDriver and MessageDispatch do: Invoke<T>(obj, session++) for
// the inner message, wrapped in a GateMessage request (session too), DES-encrypted; incoming data
// is Dispatched as a GateMessage and then each content entry. The server side uses the same
// runtime, as the game-server stand-in does.
public class SprotoRpcTests
{
    /// <summary>
    /// DES takes an 8-byte key, and both sides use this same one.
    /// </summary>
    static readonly byte[] Key = Encoding.ASCII.GetBytes("k3y4Gate");

    readonly SprotoRpc client = new SprotoRpc(Protocol.Instance);
    readonly SprotoRpc server = new SprotoRpc(Protocol.Instance);
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts at session 0: ClientSend
    /// gives the inner message the even number and the gate the next one.
    /// </summary>
    long session;

    byte[] ClientSend<T>(SprotoTypeBase req)
    {
        SprotoRpc.RpcRequest request = client.Attach(Protocol.Instance);
        // The session passed here is what the client later matches a reply against; the second
        // test shows each reply decoding as the type of the request sent with its session.
        byte[] inner = request.Invoke<T>(req, session++);
        var gate = new GateMessage.request { content = new List<MessageContent> { new MessageContent { networkMessage = inner } } };
        return Crypt.desencode(Key, request.Invoke<Protocol.GateMessage>(gate, session++));
    }

    SprotoTypeBase ClientReceive(byte[] data, bool response)
    {
        SprotoRpc.RpcInfo gate = client.Dispatch(Crypt.desdecode(Key, data), 0);
        // Only the first content entry is read, so further entries in a gate message are ignored.
        // The flag selects responseObj for replies to the client's own requests and requestObj for
        // messages the server pushes.
        List<MessageContent> content = response ? ((GateMessage.response)gate.responseObj).content : ((GateMessage.request)gate.requestObj).content;
        SprotoRpc.RpcInfo info = client.Dispatch(content[0].networkMessage, 0);
        return response ? info.responseObj : info.requestObj;
    }

    SprotoRpc.RpcInfo Serve(byte[] data)
    {
        SprotoRpc.RpcInfo gate = server.Dispatch(Crypt.desdecode(Key, data));
        // Only the inner RpcInfo is returned and the gate's is dropped, so a reply made from it is
        // not wrapped or encrypted; the second test dispatches such raw replies directly.
        return server.Dispatch(((GateMessage.request)gate.requestObj).content[0].networkMessage);
    }

    [Fact]
    public void RoleLoginRequestAndItsResponseMatchedBySession()
    {
        var login = new Role_RoleLogin.request { loginRid = 10001, pcId = "pc-1", clientVer = "1.0.3" };

        SprotoRpc.RpcInfo gate = server.Dispatch(Crypt.desdecode(Key, ClientSend<Protocol.Role_RoleLogin>(login)));
        Assert.Equal(Protocol.GateMessage.Tag, gate.tag);
        // The first ClientSend used session 0 for the login and 1 for the gate, so the outer
        // message arrives with 1 and the inner one, checked below, with 0.
        Assert.Equal(1, gate.session);
        SprotoRpc.RpcInfo info = server.Dispatch(((GateMessage.request)gate.requestObj).content[0].networkMessage);
        Assert.Equal(Protocol.Role_RoleLogin.Tag, info.tag);
        Assert.Equal(0, info.session);
        var got = Assert.IsType<Role_RoleLogin.request>(info.requestObj);
        Assert.Equal((10001L, "pc-1", "1.0.3"), (got.loginRid, got.pcId, got.clientVer));
        // noLimit and pcIp were never set on the request, so they arrive unset and their Has flags
        // read false.
        Assert.False(got.HasNoLimit);
        Assert.False(got.HasPcIp);

        // The reply is built in two layers: the inner response from the login's RpcInfo, then the
        // gate response from the gate's. The client decodes the outer layer as a GateMessage
        // response because session 1 was a GateMessage request, and the inner one as
        // Role_RoleLogin because session 0 was.
        byte[] answer = info.Response(new Role_RoleLogin.response { ipMaxFlg = true });
        var reply = new GateMessage.response { content = new List<MessageContent> { new MessageContent { networkMessage = answer } } };
        var response = Assert.IsType<Role_RoleLogin.response>(ClientReceive(Crypt.desencode(Key, gate.Response(reply)), true));
        Assert.True(response.ipMaxFlg);
    }

    [Fact]
    public void ResponsesArrivingOutOfOrderTakeTheTypeOfTheirOwnRequest()
    {
        // The login takes sessions 0 and 1 and the heartbeat 2 and 3. The replies are made and
        // dispatched in the reverse order, yet each still decodes as its own type.
        SprotoRpc.RpcInfo login = Serve(ClientSend<Protocol.Role_RoleLogin>(new Role_RoleLogin.request { loginRid = 1 }));
        SprotoRpc.RpcInfo heart = Serve(ClientSend<Protocol.System_Heart>(new System_Heart.request { clientTime = 5 }));
        byte[] heartReply = heart.Response(new System_Heart.response { serverTime = 1700000000123 });
        byte[] loginReply = login.Response(new Role_RoleLogin.response());

        Assert.Equal(1700000000123, Assert.IsType<System_Heart.response>(client.Dispatch(heartReply).responseObj).serverTime);
        Assert.IsType<Role_RoleLogin.response>(client.Dispatch(loginReply).responseObj);
        // Session 0 was used up by the previous Dispatch, so the same reply is expected to fail
        // when it arrives a second time.
        Assert.ThrowsAny<System.Exception>(() => client.Dispatch(loginReply)); // a session is answered once
    }

    [Fact]
    public void PushedRoleInfoKeepsNestedListsAndMapsAndLeavesUnsetFieldsOut()
    {
        // The values test the encoding at its edges: integers above 32 bits, a negative
        // coordinate, a non-ASCII name, a nested struct, a list of structs, and a map whose key 4
        // equals its entry's type.
        var attr = new RoleAttr
        {
            rid = 1234567890123, name = "角色", map = 1001,
            nowPos = new RoleAttr.RolePos { x = -5, y = 70000 },
            finishTasks = new List<long> { 1, 5000000000 },
            skills = new List<SkillInfo> { new SkillInfo { skillId = 7, skillLevel = 3 } },
            activeList = new Dictionary<long, RoleAttr.ActiveListInfo> { [4] = new RoleAttr.ActiveListInfo { type = 4, activeNum = 40 } },
        };
        // No session is passed, so the message is a push; the client reads it through requestObj
        // (response false below).
        byte[] push = server.Attach(Protocol.Instance).Invoke<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = attr });
        var gate = new GateMessage.request { content = new List<MessageContent> { new MessageContent { networkMessage = push } } };
        byte[] data = Crypt.desencode(Key, server.Attach(Protocol.Instance).Invoke<Protocol.GateMessage>(gate));

        RoleAttr got = Assert.IsType<Role_RoleInfo.request>(ClientReceive(data, false)).roleAttr;
        Assert.Equal((1234567890123L, "角色", 1001L), (got.rid, got.name, got.map));
        Assert.Equal((-5L, 70000L), (got.nowPos.x, got.nowPos.y));
        Assert.Equal(new List<long> { 1, 5000000000 }, got.finishTasks);
        Assert.Equal((7L, 3L), (got.skills[0].skillId, got.skills[0].skillLevel));
        Assert.Equal(40, got.activeList[4].activeNum);
        // gold and nowPos.z were never set, so they come back unset rather than as zero.
        Assert.False(got.HasGold);
        Assert.False(got.nowPos.HasZ);
    }
}

// A handler that routes its own type again while it is being dispatched, after registering another
// handler: the outer dispatch ends and the new handler joins after it.
[Collection("Engine")]
public class MessageRouteTests
{
    [Fact]
    public void ARouteInsideARouteOfTheSameTypeKeepsTheOuterOneGoing()
    {
        // calls counts runs of handler, and later counts runs of the handler registered during the
        // first dispatch.
        int calls = 0, later = 0;
        MessageRouteCallback added = arg => later++;
        MessageRouteCallback handler = null;
        handler = arg =>
        {
            // Only the first run registers added and routes again; the nested run returns at once,
            // which keeps the recursion to one level.
            if (calls++ > 0) return;
            MessageRoute.Reg(typeof(MessageRouteTests), added);
            MessageRoute.Route(typeof(MessageRouteTests), arg);
        };
        MessageRoute.Reg(typeof(MessageRouteTests), handler);
        try
        {
            MessageRoute.Route(typeof(MessageRouteTests), new MessageRouteArg());
            // calls is 2 because of the outer run plus the nested run.
            Assert.Equal(2, calls);
            MessageRoute.Route(typeof(MessageRouteTests), new MessageRouteArg());
            // The second Route runs handler, which returns early (calls becomes 3), and added
            // once. later being exactly 1 proves added did not run at any point during the first
            // Route, even though it was registered in the middle of it.
            Assert.Equal(1, later);
        }
        finally
        {
            // MessageRoute is reached through static calls, so the registration is shared; both
            // handlers are removed here so that later tests do not see them.
            MessageRoute.UnReg(typeof(MessageRouteTests), handler);
            MessageRoute.UnReg(typeof(MessageRouteTests), added);
        }
    }
}
