// Stands in for the game's servers that the client's start and login reach over HTTP, all on one
// port of 127.0.0.1 (the root folder's settings.txt):
//   /game/...          the update CDN (https://cdn.example/game/): files of <root>/cdn; the list
//                      AssetBundle/Windows/MD5 is computed from the files under that folder.
//   /json/             the IP lookup (http://ip-api.com/json/): the caller's own address.
//   /videos/<fname>    a battle's replay file (Battle.cs; the client's Config.videosUrl).
//   /LoginAcccountByGet, /RegAccountByGet, /ChangePasswordByGet, /CreateRole, /DeleteRole
//                      the account service (Accounts.cs), accounts kept in <root>/accounts.txt.
// The game server (Game.cs, over TCP) listens on 127.0.0.1:gamePort when settings.txt names one.
// Start: dotnet run --project stubs/GameServer -- --root stubs/GameServer/root [--port N]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public class Server
    {
        public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        public readonly List<string[]> Servers = new List<string[]>();
        public readonly List<long[]> Warps = new List<long[]>();
        // Every line's key and value, in order (a key may repeat).
        public readonly List<KeyValuePair<string, string>> Lines = new List<KeyValuePair<string, string>>();
        public readonly string Root;
        public readonly int Port;
        readonly Accounts accounts;
        readonly Game game;
        // The game server (null when settings.txt names no gamePort): what a test asks of a role's state.
        public Game Game => game;
        readonly HttpListener listener = new HttpListener();

        public Server(string root, int port = 0)
        {
            Root = root;
            foreach (string raw in File.ReadAllLines(Path.Combine(root, "settings.txt")))
            {
                string line = raw.Split('#')[0];
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                Lines.Add(new KeyValuePair<string, string>(key, value));
                if (key == "server") Servers.Add(value.Split('|').Select(s => s.Trim()).ToArray());
                else if (key == "warp") Warps.Add(value.Split('|').Select(s => long.Parse(s.Trim())).ToArray());
                else Settings[key] = value;
            }
            Port = port > 0 ? port : int.Parse(Settings["port"]);
            accounts = new Accounts(Path.Combine(root, "accounts.txt"), Servers);
            if (Settings.ContainsKey("gamePort")) game = new Game(accounts, int.Parse(Settings["gamePort"]), Settings["startMap"], Warps, Lines.ToLookup(l => l.Key, l => l.Value));
        }

        public void Start()
        {
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            game?.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { break; } catch (ObjectDisposedException) { break; }
                    Serve(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
            game?.Stop();
        }

        void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            byte[] body = null;
            try
            {
                if (path.StartsWith("/game/")) body = Cdn(Uri.UnescapeDataString(path.Substring("/game/".Length)));
                else if (path == "/json/" || path == "/json") body = Text(IpLookup(context.Request.RemoteEndPoint.Address.ToString()));
                else if (path.StartsWith("/videos/")) body = game?.Video(Uri.UnescapeDataString(path.Substring("/videos/".Length)));
                else
                {
                    string reply = accounts.Handle(path.TrimStart('/'), Query(context.Request.RawUrl), Settings.GetValueOrDefault("gameHost", ""));
                    if (reply != null) body = Text(reply);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(path + ": " + e);
                context.Response.StatusCode = 500;
            }
            if (body == null && context.Response.StatusCode == 200) context.Response.StatusCode = 404;
            Console.WriteLine(context.Response.StatusCode + " " + context.Request.RawUrl);
            if (body != null) context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static byte[] Text(string s) => Encoding.UTF8.GetBytes(s);

        // Query values as the client writes them: key=value pairs joined by '&', not form-encoded.
        static Dictionary<string, string> Query(string rawUrl)
        {
            var q = new Dictionary<string, string>();
            int mark = rawUrl.IndexOf('?');
            if (mark < 0) return q;
            foreach (string pair in rawUrl.Substring(mark + 1).Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) q[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return q;
        }

        byte[] Cdn(string name)
        {
            string cdn = Path.GetFullPath(Path.Combine(Root, "cdn"));
            if (name == "AssetBundle/Windows/MD5") return Text(Md5List(Path.Combine(cdn, "AssetBundle", "Windows")));
            string file = Path.GetFullPath(Path.Combine(cdn, name));
            return file.StartsWith(cdn + Path.DirectorySeparatorChar) && File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        // The format UIUpdate reads: the resource version, then "name,md5,length" for each file.
        string Md5List(string dir)
        {
            var sb = new StringBuilder(Settings.GetValueOrDefault("resVersion", "1")).Append('\n');
            if (Directory.Exists(dir))
                foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    sb.Append(Path.GetRelativePath(dir, file).Replace('\\', '/')).Append(',')
                      .Append(Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant()).Append(',')
                      .Append(bytes.Length).Append('\n');
                }
            return sb.ToString();
        }

        // The fields the client's IPV4Info holds; query is the address the request came from.
        static string IpLookup(string address) => JsonSerializer.Serialize(new Dictionary<string, string>
        {
            ["status"] = "success", ["country"] = "", ["countryCode"] = "", ["region"] = "", ["regionName"] = "",
            ["city"] = "", ["zip"] = "", ["timezone"] = TimeZoneInfo.Local.Id, ["isp"] = "", ["org"] = "", ["query"] = address,
        });

        public static void Main(string[] args)
        {
            string root = ".";
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--root") root = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }
            var server = new Server(root, port);
            server.Start();
            Console.WriteLine("GameServer on http://127.0.0.1:" + server.Port + "/ and game TCP port " + server.Settings.GetValueOrDefault("gamePort", "-") + " (root " + Path.GetFullPath(root) + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
