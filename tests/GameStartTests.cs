using System.Diagnostics;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;

// The game's start as the host plays scene Game: update check, state machine up to Login, the
// language choice on a first run, registering, a wrong password, then the login to the server list.
// The engine stand-in's player loop is one per process: every test that ticks it joins this collection.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

[Collection("Engine")]
public class GameStartTests
{
    // Ticks the player until an active object whose path ends with `end` (and shows `text`) is there.
    internal static GameObject Shown(string end, string text = null)
    {
        for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 30; System.Threading.Thread.Sleep(10))
        {
            var go = Player.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>()).Select(t => t.gameObject)
                .FirstOrDefault(g => PathOf(g).EndsWith("/" + end) && (text == null || g.GetComponent<TMP_Text>().text == text));
            if (go != null) return go;
            Player.Tick();
        }
        throw new Xunit.Sdk.XunitException("not on the screen: " + end + " " + text);
    }

    static string PathOf(GameObject g) => g.transform.parent == null ? g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;

    internal static void Click(string end) { Shown(end); Device.Click(end); }

    // Starts stubs/GameServer on a copy of its root (no accounts, or the given accounts.txt lines) and
    // plays scene Game on a fresh persistentDataPath, through the language choice of a first run to the
    // login screen with its network line chosen.
    internal static GameServer.Server Boot(string accounts = "", string appVer = null)
    {
        string root = Directory.CreateTempSubdirectory().FullName, stock = Path.Combine(Program.Root, "stubs", "GameServer", "root");
        foreach (string file in Directory.GetFiles(stock, "*", SearchOption.AllDirectories).Where(f => !f.EndsWith("accounts.txt")))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, Path.GetRelativePath(stock, file))));
            File.Copy(file, Path.Combine(root, Path.GetRelativePath(stock, file)));
        }
        File.WriteAllText(Path.Combine(root, "accounts.txt"), accounts);
        if (appVer != null) File.WriteAllText(Path.Combine(root, "cdn", "Version", "Windows", "app.ver"), appVer);
        var server = new GameServer.Server(root);
        server.Start();
        try
        {
            Program.LoadSettings("Game", new[] { "PersistentDataPath=" + Path.Combine(root, "persistent") });
            PlayerPrefs.DeleteAll();
            // As in a new process (UIUpdate reads the config tables only while none are loaded; a
            // test before may have set some).
            Common.m_Configs = null;
            Player.LoadFirstScene(Scenes.Game());
            Click("UISelectLanguage/languages/reuseLayout/cellClone0/tog");
            Click("UISelectLanguage/btn");
            Shown("NewLogin/lines/reuseLayout/cellClone0/select");
            return server;
        }
        catch
        {
            Stop(server);
            throw;
        }
    }

    // Boots with the account player1 whose role Hero (rid 501, of that image) is on game1 (and the
    // accounts.txt lines of `more`: a second player's), logs in and enters the world with that role:
    // UIHome shows its name.
    internal static GameServer.Server World(string more = "", int image = 100000)
    {
        var server = Boot("account\tplayer1\tsecret1\t555\nrole\tplayer1\tgame1\t501\tHero\t1\t0\t0\t0\t0\t0\t" + image + "\n" + more);
        try
        {
            Device.Type("NewLogin/accon", "player1");
            Device.Type("NewLogin/password", "secret1");
            Click("NewLogin/btnLogin");
            Click("SvrPanel/roles/mRoleInfoList/cellClone0/mBtn");
            Shown("userBaseInfoCtrl/txtName", "Hero");
            return server;
        }
        catch
        {
            Stop(server);
            throw;
        }
    }

    // A role left in the world logs out as the game does (LoginOut, back to the Login state), and the
    // bundles still open (a screen may be loading) close as at the process's end, with the game's
    // cache of the prefab bundles it opened (the UI role's), so the next test starts with neither.
    internal static void Stop(GameServer.Server server)
    {
        if (Role.curLoginRid != 0)
        {
            SingletonTemplate<StateMachine>.Instance.ChangeState<LoginOut>(new LoginOutParam(true));
            for (var clock = Stopwatch.StartNew(); !(SingletonTemplate<StateMachine>.Instance.CurrentState is Login) && clock.Elapsed.TotalSeconds < 30;) Player.Tick();
        }
        server.Stop();
        foreach (var go in Player.Roots) Object.Destroy(go);
        Player.Tick();
        AssetBundle.UnloadAllAssetBundles(false);
        Singleton<AssetBundleMgr>.Instance.PrefabAssetBundle.Clear();
    }

    [Fact]
    public void StartsToLoginRegistersAndLogsInToTheServerList()
    {
        var server = Boot();
        try
        {
            Click("NewLogin/btnRegister");
            string code = Shown("NewUIRegister/txtCode").GetComponent<TMP_Text>().text;
            foreach (var (field, text) in new[] { ("accon", "player1"), ("password", "secret1"), ("okPassword", "secret1"), ("phone", "555"), ("mInpuCode", code) })
                Device.Type("NewUIRegister/" + field, text);
            Click("NewUIRegister/mBtnReg");
            Shown("UITipMsgBox/content/mTxt", LanguageUtil.GetLanguageMsgByID(71094));
            Device.Type("NewLogin/accon", "player1");
            Device.Type("NewLogin/password", "wrong99");
            Click("NewLogin/btnLogin");
            Shown("UITipMsgBox/content/mTxt", LanguageUtil.GetLanguageMsgByID(71090));
            Device.Type("NewLogin/password", "secret1");
            Click("NewLogin/btnLogin");
            Shown("SvrPanel/roles/mRoleInfoList/cellClone0/mImgAdd");
            Assert.Equal("game1", Role.gameServerNode);
        }
        finally
        {
            Stop(server);
        }
    }

    // The login screen takes an account of 5 to 12 characters and a password of 5 or more; the
    // register screen wants the password twice alike and the code it shows. A refusal rolls its
    // message in (the newest on the first row) and sends nothing; a login sent is answered here
    // with "no such account" in the tip box.
    [Fact]
    public void LoginAndRegisterScreensRefuseWhatTheirRulesDo()
    {
        var server = Boot();
        try
        {
            string badLength = LanguageUtil.GetLanguageMsgByID(32613), noAccount = LanguageUtil.GetLanguageMsgByID(71088);
            foreach (var (account, password, refused) in new[] { ("abcd", "secret1", 32608L), ("abcde", "abcd", 32609L), ("abcdefghijklm", "secret1", 32608L) })
            {
                Device.Type("NewLogin/accon", account);
                Device.Type("NewLogin/password", password);
                Click("NewLogin/btnLogin");
                Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(refused) + badLength);
                Assert.NotEqual(account, Role.account);
            }
            foreach (string account in new[] { "abcde", "abcdefghijkl" })
            {
                Device.Type("NewLogin/accon", account);
                Device.Type("NewLogin/password", "abcde");
                Click("NewLogin/btnLogin");
                Shown("UITipMsgBox/content/mTxt", noAccount).GetComponent<TMP_Text>().text = "";
                Assert.Equal(account, Role.account);
            }

            Click("NewLogin/btnRegister");
            string code = Shown("NewUIRegister/txtCode").GetComponent<TMP_Text>().text;
            foreach (var (field, text) in new[] { ("accon", "player2"), ("password", "secret1"), ("okPassword", "secret2"), ("phone", "555"), ("mInpuCode", code) })
                Device.Type("NewUIRegister/" + field, text);
            Click("NewUIRegister/mBtnReg");
            Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(32619));
            Device.Type("NewUIRegister/okPassword", "secret1");
            Device.Type("NewUIRegister/mInpuCode", ((int.Parse(code) + 1) % 100000).ToString("D5"));
            Click("NewUIRegister/mBtnReg");
            Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(32620));
            Assert.NotEqual("player2", Role.account);
        }
        finally
        {
            Stop(server);
        }
    }

    // The CDN's app.ver older than the app's 1.0.0 but with a longer part (0.9.10) is no app update:
    // the start goes on to the login screen, no updater opened and no quit asked.
    [Fact]
    public void AnOlderAppVersionOnTheCdnStartsNoAppUpdate()
    {
        var server = Boot(appVer: "0.9.10");
        try
        {
            Assert.False(Player.QuitRequested);
        }
        finally
        {
            Stop(server);
        }
    }

    // The update's downloads (DownloadManager, as UIUpdate asks for them): a file that the CDN has
    // arrives at its local path; one that it lacks (404) is reported failed and leaves no file there,
    // which a later download would take as finished.
    [Fact]
    public void ADownloadTheCdnLacksFailsAndLeavesNoFile()
    {
        string root = Directory.CreateTempSubdirectory().FullName, got = Path.Combine(root, "got");
        Directory.CreateDirectory(Path.Combine(root, "cdn"));
        File.WriteAllText(Path.Combine(root, "cdn", "app.ver"), "1.0.1");
        File.WriteAllText(Path.Combine(root, "settings.txt"), "");
        File.WriteAllText(Path.Combine(root, "accounts.txt"), "");
        var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var server = new GameServer.Server(root, port);
        server.Start();
        try
        {
            var downloads = SingletonTemplate<DownloadManager>.Instance;
            string cdn = "http://127.0.0.1:" + port + "/game/";
            var done = new System.Collections.Generic.List<string>();
            var failed = new System.Collections.Generic.List<string>();
            foreach (string name in new[] { "app.ver", "none.ver" })
                downloads.Download(cdn + name, done.Add, null, null, failed.Add, Path.Combine(got, name));
            for (var clock = Stopwatch.StartNew(); done.Count + failed.Count < 2 && clock.Elapsed.TotalSeconds < 10; System.Threading.Thread.Sleep(10))
            {
                Player.Tick();
                downloads.Update();
            }
            Assert.Equal(new[] { Path.Combine(got, "app.ver") }, done);
            Assert.Equal("1.0.1", File.ReadAllText(Path.Combine(got, "app.ver")));
            Assert.Equal(new[] { cdn + "none.ver" }, failed);
            Assert.False(File.Exists(Path.Combine(got, "none.ver")));
        }
        finally
        {
            server.Stop();
        }
    }
}
