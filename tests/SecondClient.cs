using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

// A second player for what two players do together: the host (stubs/UnityPlayer) in a process of its
// own, playing scene Game with Servers=false so that it joins the servers the test booted, driven by
// the host's commands on its standard input; the screen it prints comes back on its standard output.
sealed class SecondClient : IDisposable
{
    readonly Process process;
    readonly List<string> lines = new List<string>();

    // Starts it on a fresh persistentDataPath and logs the account's first role of game1 into the
    // world through the first run's language choice, the login and the server list.
    internal SecondClient(string account, string password, string roleName)
    {
        string host = Path.Combine(AppContext.BaseDirectory, "UnityPlayer.dll");
        var start = new ProcessStartInfo("dotnet", new[] { host, "Game", "Servers=false", "PersistentDataPath=" + Directory.CreateTempSubdirectory().FullName })
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8, UseShellExecute = false,
        };
        process = Process.Start(start);
        process.OutputDataReceived += (_, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
        process.BeginOutputReadLine();
        try
        {
            Click("UISelectLanguage/languages/reuseLayout/cellClone0/tog");
            Click("UISelectLanguage/btn");
            Shown("select");
            Do("type NewLogin/accon " + account);
            Do("type NewLogin/password " + password);
            Click("NewLogin/btnLogin");
            Click("SvrPanel/roles/mRoleInfoList/cellClone0/mBtn");
            Shown("txtName", roleName);
        }
        catch
        {
            Dispose();
            throw;
        }
    }

    internal void Do(string command)
    {
        process.StandardInput.WriteLine(command);
        process.StandardInput.Flush();
    }

    // The screen's line of the active object at the end of `path` (a name or a path's end, as the
    // host's click finds it; each line's parents by its indent), showing `text`, printed again until
    // it shows (30 s, or the seconds given, at most).
    internal string Shown(string path, string text = null, int seconds = 30)
    {
        string[] names = path.Split('/');
        for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < seconds;)
        {
            int from;
            lock (lines) from = lines.Count;
            Do("screen");
            Thread.Sleep(300);
            lock (lines)
            {
                var branch = new List<string>();
                foreach (string l in lines.Skip(from))
                {
                    int depth = (l.Length - l.TrimStart().Length) / 2;
                    while (branch.Count <= depth) branch.Add("");
                    branch[depth] = l.Trim();
                    if (depth + 1 >= names.Length && (text == null || l.Contains("\"" + text + "\""))
                        && names.Select((n, i) => branch[depth + 1 - names.Length + i]).Zip(names, (b, n) => b == n || b.StartsWith(n + " ")).All(m => m))
                        return l;
                }
            }
            if (process.HasExited) break;
        }
        throw new Xunit.Sdk.XunitException("not on the second client's screen: " + path + " " + text);
    }

    // Clicks the object once it is on the screen.
    internal void Click(string path)
    {
        Shown(path);
        Do("click " + path);
    }

    public void Dispose()
    {
        if (!process.HasExited)
        {
            Do("quit");
            if (!process.WaitForExit(5000)) process.Kill(true);
        }
        process.Dispose();
    }
}
