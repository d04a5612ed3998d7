// Stand-in for the Unity player (the host): loads a scene's settings, builds the scene in code
// (Scenes.cs), ticks the player loop about 60 times a second, and stands in for screen, mouse and
// keyboard through commands on standard input, one a line, and for the browser (Device.cs):
//   screen                   print the UI tree: active objects, their texts, buttons and input fields
//   click <name or path>     click the object (a button), named by its name, its path (Canvas/Test/btnMove)
//                            or the end of its path (Test/btnMove); <path>#n the n-th object from 0 that it names
//   type <name or path> <text>   type the text into the input field and end the edit
//   tap <x> <y>              press and release the left mouse button at screen point (x, y), in pixels
//                            from the bottom left (Screen.width x Screen.height), one frame each
//   wait <N>[s|f]            let the player run N seconds (s, the default) or N frames (f)
//   quit                     end the run (as does the end of the input, or Application.Quit)
// Usage: dotnet run --project stubs/UnityPlayer -- <Scene> [Setting=value ...]
// The settings come from stubs/UnityPlayer/<Scene>.settings, then the arguments: "Name = value"
// lines setting UnityEngine.StandIn.Player's field Name (Hosts.<host> = <ip:port> for its host-name
// map; a list field takes comma-separated values), and the host's own Servers = false, which leaves
// the game's servers out of scene Game (a second client joins those of a first host, or of
// `dotnet run --project stubs/GameServer`). A relative path is taken from the repository root; {temp}
// is this machine's temporary folder.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine.StandIn;

namespace UnityPlayer
{
    static class Program
    {
        internal static readonly string Root = FindRoot();
        // Whether scene Game starts the game's servers in this process.
        internal static bool Servers = true;

        static int Main(string[] args)
        {
            if (args.Length == 0 || !Scenes.All.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("usage: UnityPlayer <scene> [Setting=value ...]; scenes: " + string.Join(", ", Scenes.All.Keys));
                return 2;
            }
            LoadSettings(args[0], args.Skip(1));

            Player.LoadFirstScene(Scenes.All[args[0]]());
            var commands = new BlockingCollection<string>();
            new Thread(() =>
            {
                for (string line; (line = Console.ReadLine()) != null;) commands.Add(line);
                commands.CompleteAdding();
            }) { IsBackground = true }.Start();
            while (!Player.QuitRequested && !commands.IsCompleted)
            {
                Player.Tick();
                Device.Browse();
                if (commands.TryTake(out string command, 16) && !Run(command.Trim()))
                    break;
            }
            Player.Quit();
            return 0;
        }

        // The scene's settings file, then the given "Name=value" settings.
        internal static void LoadSettings(string scene, System.Collections.Generic.IEnumerable<string> settings)
        {
            string file = Path.Combine(Root, "stubs", "UnityPlayer", scene + ".settings");
            var lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            foreach (string line in lines.Concat(settings))
                if (line.Contains('=') && !line.TrimStart().StartsWith("#"))
                    Set(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1).Trim());
            Directory.CreateDirectory(Player.PersistentDataPath);
        }

        // Runs one command; false for quit.
        static bool Run(string command)
        {
            string[] words = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                case null: break;
                case "quit": return false;
                case "screen": Device.PrintScreen(); break;
                case "click" when words.Length > 1: Device.Click(command.Substring(6).Trim()); break;
                case "type" when words.Length > 2: Device.Type(words[1], words[2]); break;
                case "tap" when words.Length > 2: Device.Tap(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture)); break;
                case "wait" when words.Length > 1:
                    bool frames = words[1].EndsWith("f");
                    double n = double.Parse(words[1].TrimEnd('s', 'f'), System.Globalization.CultureInfo.InvariantCulture);
                    var clock = Stopwatch.StartNew();
                    for (int i = 0; frames ? i < n : clock.Elapsed.TotalSeconds < n; i++)
                    {
                        if (Player.QuitRequested) return false;
                        Player.Tick();
                        Device.Browse();
                        Thread.Sleep(16);
                    }
                    break;
                default: Console.WriteLine("unknown command: " + command); break;
            }
            return true;
        }

        static void Set(string name, string value)
        {
            value = value.Replace("{temp}", Path.GetTempPath().TrimEnd('/', '\\'));
            if (name == "Servers")
            {
                Servers = bool.Parse(value);
                return;
            }
            if (name.StartsWith("Hosts."))
            {
                Player.Hosts[name.Substring(6)] = value;
                return;
            }
            var field = typeof(Player).GetField(name) ?? throw new ArgumentException("no setting " + name);
            if (field.GetValue(null) is System.Collections.Generic.List<string> list)
            {
                list.AddRange(value.Split(',').Select(s => s.Trim()));
                return;
            }
            if (name.EndsWith("Path")) value = Path.GetFullPath(Path.Combine(Root, value));
            field.SetValue(null, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : Convert.ChangeType(value, field.FieldType));
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir.Parent != null && !File.Exists(Path.Combine(dir.FullName, "Program.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }
}
