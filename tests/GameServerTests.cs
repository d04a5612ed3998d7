using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Sproto;
using SprotoType;
using tabtoy;
using Xunit;

// Entering the world as the client does it: AccountNetManager.SendRoleLoginGame connects its
// SocketDriver to the stand-in game server (token and DES key, ContrastToken), then Role_RoleLogin
// goes out through ClientSendProtocolMsg and what comes back is read with SocketDriver's own calls.
// In the engine collection, as it sets the game's statics (configs, account) that the start test uses.
[Collection("Engine")]
public class GameServerTests
{
    static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    [Fact]
    public void RoleLoginGetsTheRoleOnItsStartMapThenLoginComplete()
    {
        string root = Directory.CreateTempSubdirectory().FullName;
        int gamePort = FreePort();
        File.WriteAllText(Path.Combine(root, "settings.txt"), "server = Area 1 | Server 1 | game1 | 3\ngamePort = " + gamePort + "\nstartMap = 7 | 12 | 34\n");
        File.WriteAllText(Path.Combine(root, "accounts.txt"), "account\tplayer1\tsecret1\t555\nrole\tplayer1\tgame1\t501\tHero\t3\t0\t0\t0\t0\t0\t100005\n");
        new GameServer.Server(root, FreePort()).Start();

        // The network line the client reads its game port from (NetRoad, table 71).
        var ms = new MemoryStream();
        var writer = new DataWriter(ms);
        writer.WriteHeader();
        writer.WriteRecord(71, row =>
        {
            row.WriteField(65536, LocalStore.GetIntValue(LocalName.NetRoadID).ToString());
            row.WriteTag(589825);
            row.WriteStruct(info => { info.WriteField(393219, "127.0.0.1"); info.WriteField(65538, gamePort.ToString()); });
        });
        ms.Position = 0;
        var reader = new DataReader(ms);
        reader.ReadHeader();
        Common.m_Configs = new Data.Configs();
        Data.Configs.Deserialize(Common.m_Configs, reader);
        (Role.account, Role.password, Role.gameServerNode, Role.pcId) = ("player1", "secret1", "game1", "pc-1");

        SingletonTemplate<AccountNetManager>.Instance.SendRoleLoginGame(501, ok => { });
        SocketDriver driver = Singleton<ThreadPoolMgr>.Instance.GetGameSocketDriver(501);
        for (int i = 0; i < 500 && driver.m_ConnectState != SocketDriver.E_ConnectState.PacketGame; i++) Thread.Sleep(10);
        Assert.Equal(SocketDriver.E_ConnectState.PacketGame, driver.m_ConnectState);

        ClientSendProtocolMsg.SendProtocolMsg<Protocol.Role_RoleLogin>(new Role_RoleLogin.request { loginRid = 501, pcId = Role.pcId }, true, null, false, 501);
        var got = new List<SprotoTypeBase>();
        for (int i = 0; i < 500 && got.Count < 3; i++)
        {
            byte[] message = driver.GetMessage();
            if (message != null) got.Add(driver.SprotoRpcResponse(message));
            else Thread.Sleep(10);
        }
        Singleton<ThreadPoolMgr>.Instance.ExitThreadAndDelSocket(501);

        RoleAttr role = Assert.IsType<Role_RoleInfo.request>(got[0]).roleAttr;
        Assert.Equal((501L, "Hero", 3L, 100005L, 7L, 12L, 34L), (role.rid, role.name, role.headId, role.imageId, role.map, role.nowPos.x, role.nowPos.y));
        Assert.IsType<Role_LoginComplete.request>(got[1]);
        Assert.False(Assert.IsType<Role_RoleLogin.response>(got[2]).ipMaxFlg);
    }

    // A handshake line that arrives in pieces (the game server's token line, then its check's answer)
    // is read whole: the role still enters the world.
    [Fact]
    public void AHandshakeLineInPiecesStillEntersTheWorld()
    {
        GameServer.Game.LinePiece = 5;
        try { GameStartTests.Stop(GameStartTests.World()); }
        finally { GameServer.Game.LinePiece = 0; }
    }
}
