// Stand-in for Unity's AndroidJavaObject: a Java object reached through the JDK on this machine
// instead of a device's VM. The first call starts `java -cp <classes> AndroidJavaBridge`
// (stubs/Android/java/AndroidJavaBridge.java, its line protocol described at its top), which runs for
// the rest of the process; <classes> is the host setting Player.JavaClassPath, by default the folder that
// 002's build compiles the Java part into (002_SyneRioInstallApk/bin/java in the checkout this runs
// from). What the Java code prints goes to standard output. A failed Java call throws
// AndroidJavaException, also a stand-in for Unity's.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static readonly object gate = new object();
        static Process bridge;

        internal string handle;

        public AndroidJavaObject(string className, params object[] args)
        {
            handle = Send("new", className, "", args);
        }

        protected AndroidJavaObject() { }

        public T Call<T>(string methodName, params object[] args) { return Read<T>(Send("call", handle, methodName, args)); }

        public void Call(string methodName, params object[] args) { Send("call", handle, methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args) { return Read<T>(Send("static", handle, methodName, args)); }

        public T GetStatic<T>(string fieldName) { return Read<T>(Send("get", handle, fieldName)); }

        internal static string Send(string op, string target, string member, params object[] args)
        {
            var line = new StringBuilder(op).Append('\t').Append(target).Append('\t').Append(member);
            foreach (object arg in args)
                line.Append('\t').Append(Write(arg));
            lock (gate)
            {
                if (bridge == null || bridge.HasExited)
                    bridge = Start();
                bridge.StandardInput.WriteLine(line.ToString());
                for (string answer; (answer = bridge.StandardOutput.ReadLine()) != null;)
                {
                    if (!answer.StartsWith('\u0001'))
                    {
                        Console.WriteLine(answer);
                        continue;
                    }
                    string[] parts = answer.Substring(1).Split('\t');
                    if (parts[0] == "ok")
                        return parts[1];
                    throw new AndroidJavaException(Encoding.UTF8.GetString(Convert.FromBase64String(parts[1])));
                }
                throw new AndroidJavaException("the Java bridge has ended");
            }
        }

        static Process Start()
        {
            var start = new ProcessStartInfo("java")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardInputEncoding = new UTF8Encoding(false),
                StandardOutputEncoding = Encoding.UTF8,
            };
            foreach (string arg in new[] { "-Dfile.encoding=UTF-8", "-cp", StandIn.Player.JavaClassPath ?? DefaultClassPath(), "AndroidJavaBridge" })
                start.ArgumentList.Add(arg);
            Process process = Process.Start(start);
            process.StandardInput.AutoFlush = true;
            return process;
        }

        static string DefaultClassPath()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir.Parent != null && !File.Exists(Path.Combine(dir.FullName, "Program.sln")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "002_SyneRioInstallApk", "bin", "java");
        }

        static string Write(object arg)
        {
            switch (arg)
            {
                case null: return "n";
                case string s: return "s" + Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
                case int i: return "i" + i;
                case bool b: return b ? "ztrue" : "zfalse";
                case AndroidJavaObject o: return o.handle;
                default: throw new ArgumentException("no Java form for " + arg.GetType());
            }
        }

        static T Read<T>(string value)
        {
            switch (value[0])
            {
                case 'n': return default;
                case 'o': return (T)(object)new AndroidJavaObject { handle = value };
                case 's': return (T)(object)Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(1)));
                default: return (T)Convert.ChangeType(value.Substring(1), typeof(T));
            }
        }
    }

    public sealed class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }
}
