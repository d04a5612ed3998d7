using System;
using System.IO;
using System.Linq;
using SyneRio.InstallApk;
using Xunit;

public class InstallApkTests
{
    // Runs only where a JDK is on the PATH: the Java helper runs on it.
    public sealed class JdkFactAttribute : FactAttribute
    {
        public JdkFactAttribute()
        {
            string path = Environment.GetEnvironmentVariable("PATH") ?? "";
            if (!path.Split(Path.PathSeparator).Any(dir => File.Exists(Path.Combine(dir, "java")) || File.Exists(Path.Combine(dir, "java.exe"))))
                Skip = "no JDK on this machine";
        }
    }

    [JdkFact]
    public void InstallsAnExistingApkAndRefusesAMissingOne()
    {
        string apk = Path.GetTempFileName();
        Assert.True(InstallApk.Install(apk));
        File.Delete(apk);
        Assert.False(InstallApk.Install(apk));
    }
}
