/*
 * Two test classes run the InstallApk helper, and both are skipped unless JdkFact finds a java
 * executable on the PATH. The first calls InstallApk.Install directly, first on a temp file and
 * then on the same path after it is deleted. The second loads the InstallApkTest scene with its
 * persistent data path set to a fresh temp directory. It swaps the shared Unity logger for an
 * in-memory Log, clicks btnMove twice and btnInstall once, and checks the copied bytes, the kept
 * file and the last logged line. It restores the logger and destroys the scene in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SyneRio.InstallApk;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;

public class InstallApkTests
{
    // Runs only where a JDK is on the PATH: the Java helper runs on it.
    public sealed class JdkFactAttribute : FactAttribute
    {
        public JdkFactAttribute()
        {
            string path = Environment.GetEnvironmentVariable("PATH") ?? "";
            // Each PATH entry only has to contain a file named java or java.exe; the file is never
            // run. With PATH unset, the empty string splits into one empty entry, and
            // Path.Combine("", "java") is just "java", so the working directory is checked.
            if (!path.Split(Path.PathSeparator).Any(dir => File.Exists(Path.Combine(dir, "java")) || File.Exists(Path.Combine(dir, "java.exe"))))
                Skip = "no JDK on this machine";
        }
    }

    [JdkFact]
    public void InstallsAnExistingApkAndRefusesAMissingOne()
    {
        // GetTempFileName creates an empty file, so the first Install sees an existing, zero-byte
        // file; after the delete the same path is missing and Install must answer false.
        string apk = Path.GetTempFileName();
        Assert.True(InstallApk.Install(apk));
        File.Delete(apk);
        Assert.False(InstallApk.Install(apk));
    }
}

// 003's test scene as the host plays it: btnMove copies the bundled AAA.apk to persistentDataPath
// once and keeps a file already there; btnInstall logs what InstallApk.Install answers for it.
[Collection("Engine")]
public class InstallApkSceneTests
{
    sealed class Log : UnityEngine.ILogHandler
    {
        public readonly List<string> Lines = new List<string>();
        public void LogFormat(UnityEngine.LogType type, UnityEngine.Object context, string format, params object[] args) => Lines.Add(string.Format(format, args));
        public void LogException(Exception exception, UnityEngine.Object context) => Lines.Add(exception.ToString());
    }

    [InstallApkTests.JdkFact]
    public void MoveCopiesTheApkOnceAndInstallLogsTrue()
    {
        string persistent = Directory.CreateTempSubdirectory().FullName, apk = Path.Combine(persistent, "AAA.apk");
        var logger = UnityEngine.Debug.unityLogger;
        // The handler and enabled flag are saved here and restored in finally, because the logger
        // is shared by every test.
        var (handler, enabled) = (logger.logHandler, logger.logEnabled);
        var log = new Log();
        (logger.logHandler, logger.logEnabled) = (log, true);
        // The scene under test gets its persistent data path only through this setting, so the
        // copy lands in the fresh temp directory.
        Program.LoadSettings("InstallApkTest", new[] { "PersistentDataPath=" + persistent });
        try
        {
            Player.LoadFirstScene(Scenes.All["InstallApkTest"]());
            Player.Tick();
            Device.Click("btnMove");
            // The copy is awaited by polling rather than checked right after the click, and the
            // length test keeps a file that exists but is still empty from passing.
            Until(() => File.Exists(apk) && new FileInfo(apk).Length > 0);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Program.Root, "003_SyneRioInstallApkTest", "StreamingAssets", "AAA.apk")), File.ReadAllBytes(apk));

            // Overwriting the copy lets the second click show that an existing file is left as it
            // is; since nothing on disk changes, a new log line is the only sign that the second
            // Move has run.
            File.WriteAllText(apk, "kept");
            int logged = log.Lines.Count;
            Device.Click("btnMove");
            Until(() => log.Lines.Count > logged);   // the second Move prints that the file is there
            Assert.Equal("kept", File.ReadAllText(apk));

            Device.Click("btnInstall");
            // Install's bool answer reaches the log as the string "True".
            Assert.Equal("True", log.Lines.Last());
        }
        finally
        {
            (logger.logHandler, logger.logEnabled) = (handler, enabled);
            // Every scene root is destroyed and the player ticks once more, so the next test in
            // the Engine collection starts without this scene.
            foreach (var go in Player.Roots) UnityEngine.Object.Destroy(go);
            Player.Tick();
        }
    }

    static void Until(Func<bool> done)
    {
        // The check is polled every 10 ms, with the player ticked between checks, and the test
        // fails once 30 seconds have passed.
        for (var clock = System.Diagnostics.Stopwatch.StartNew(); !done(); System.Threading.Thread.Sleep(10))
        {
            Assert.True(clock.Elapsed.TotalSeconds < 30, "the scene did not get there");
            Player.Tick();
        }
    }
}
