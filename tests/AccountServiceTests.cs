using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using LitJson;
using SprotoType;
using Xunit;

// The stand-in account service, asked over HTTP as AccountNetManager asks it; its replies are split
// and read into the client's message classes as SendAccountLoginOK and SendRegAccountOK read them.
public class AccountServiceTests
{
    static string Get(int port, string query) =>
        new HttpClient().GetStringAsync("http://127.0.0.1:" + port + "/" + query).Result;

    static int Start()
    {
        string root = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(root, "settings.txt"), "gameHost = 127.0.0.1\nserver = Area 1 | Server 1 | game1 | 3\n");
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        new GameServer.Server(root, port).Start();
        return port;
    }

    static System_LoginAcccount.response Login(int port, string account, string password)
    {
        string[] reply = Get(port, "LoginAcccountByGet?serverNode=account1&pcId=p_PCWIN@@1&cdKey=" + account + "&passWord=" + password
            + "&clientVer=1.0.0&isVisitorLogin=0&language=40&pcIp=127.0.0.1&").Split('|');
        Assert.Equal("lac@@127.0.0.1", reply[0]);
        return JsonMapper.ToObject<System_LoginAcccount.response>(reply[1]);
    }

    static long Register(int port, string account, string password) =>
        JsonMapper.ToObject<System_RegAccount.response>(Get(port, "RegAccountByGet?serverNode=account1&pcId=p_PCWIN@@1&cdKey=" + account
            + "&passWord=" + password + "&phone=555&icode=&").Split('|')[1]).result;

    [Fact]
    public void RegisteredAccountLogsInAndGetsTheServerList()
    {
        int port = Start();
        Assert.Equal(1, Register(port, "player1", "secret1"));
        var response = Login(port, "player1", "secret1");
        Assert.Equal(1, response.result);
        NewServerList server = response.areaList[0].serverList[0];
        Assert.Equal(("Server 1", "game1", false, true), (server.gameName, server.gameNode, server.isMaintain, server.HasIsMaintain));
    }

    [Fact]
    public void WrongPasswordOrUnknownAccountIsRefused()
    {
        int port = Start();
        Register(port, "player2", "secret2");
        Assert.Equal(2, Register(port, "player2", "other22"));
        Assert.Equal(3, Login(port, "player2", "wrong22").result);
        Assert.Equal(2, Login(port, "nobody", "secret2").result);
    }
}
