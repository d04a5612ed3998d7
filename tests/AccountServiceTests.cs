using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Xunit;

// The stand-in account service, asked over HTTP as AccountNetManager asks it.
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

    [Fact]
    public void RegisteredAccountLogsInAndGetsTheServerList()
    {
        int port = Start();
        Assert.Equal("RegAccountByGet|{\"result\":1}", Get(port, "RegAccountByGet?serverNode=account1&pcId=p_PCWIN@@1&cdKey=player1&passWord=secret1&phone=555&icode=&"));
        string reply = Get(port, "LoginAcccountByGet?serverNode=account1&pcId=p_PCWIN@@1&cdKey=player1&passWord=secret1&clientVer=1.0.0&isVisitorLogin=0&language=40&pcIp=127.0.0.1&");
        Assert.StartsWith("lac@@127.0.0.1|{\"result\":1,\"areaList\":[{\"areaName\":\"Area 1\",\"serverList\":[{\"gameName\":\"Server 1\"", reply);
    }

    [Fact]
    public void WrongPasswordOrUnknownAccountIsRefused()
    {
        int port = Start();
        Get(port, "RegAccountByGet?cdKey=player2&passWord=secret2&phone=555&");
        Assert.Equal("lac@@127.0.0.1|{\"result\":3}", Get(port, "LoginAcccountByGet?cdKey=player2&passWord=wrong22&"));
        Assert.Equal("lac@@127.0.0.1|{\"result\":2}", Get(port, "LoginAcccountByGet?cdKey=nobody&passWord=secret2&"));
        Assert.Equal("ChangePasswordByGet|{\"result\":3}", Get(port, "ChangePasswordByGet?cdKey=player2&oldPassWord=wrong22&newPassWord=x&"));
    }
}
