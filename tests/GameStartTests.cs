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
    static GameObject Shown(string end, string text = null)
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

    static void Click(string end) { Shown(end); Device.Click(end); }

    [Fact]
    public void StartsToLoginRegistersAndLogsInToTheServerList()
    {
        string root = Directory.CreateTempSubdirectory().FullName, stock = Path.Combine(Program.Root, "stubs", "GameServer", "root");
        foreach (string file in Directory.GetFiles(stock, "*", SearchOption.AllDirectories).Where(f => !f.EndsWith("accounts.txt")))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, Path.GetRelativePath(stock, file))));
            File.Copy(file, Path.Combine(root, Path.GetRelativePath(stock, file)));
        }
        var server = new GameServer.Server(root);
        server.Start();
        Program.LoadSettings("Game", new[] { "PersistentDataPath=" + Path.Combine(root, "persistent") });
        try
        {
            Player.LoadFirstScene(Scenes.Game());
            Click("UISelectLanguage/languages/reuseLayout/cellClone0/tog");
            Click("UISelectLanguage/btn");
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
            server.Stop();
            foreach (var go in Player.Roots) Object.Destroy(go);
            Player.Tick();
        }
    }
}
