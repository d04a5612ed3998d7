// Stands in for Unity's UnityEngine.AssetBundle, AssetBundleCreateRequest and AssetBundleRequest, in a
// format of the stand-in's own. A bundle file is:
//   - `offset` bytes of anything (the offset LoadFromFile is given; the game pads its bundles), then
//   - the line "StandInAssetBundle", then entries, each starting with a header line at column 0:
//       TextAsset <name> <byte count>      the next <byte count> bytes (text or binary), then a newline
//       Sprite <name> [w=<px>] [h=<px>]    a blank sprite of that size (default 1 x 1), pivot at its centre
//       Texture2D <name> [w=<px>] [h=<px>] a blank texture
//       AudioClip <name> [length=<s>]      a silent clip of that length
//       SpriteAtlas <name>                 then its sprites, one an indented line: "  <name> [w=..] [h=..]"
//       GameObject <name>                  a prefab: then its objects, indented two spaces a level, the
//                                          first (one level in) its root:
//                                            "  <object> [inactive]: <Component>, <Component>(<field>=<value>; ...)"
//                                          a component is named by its class; values are numbers, bools,
//                                          enum names, text, "x,y[,z[,w]]" for vectors and colours,
//                                          "@<path>" for the object at that path under the root (or its
//                                          component of the member's type), or a count for a list or
//                                          array field (StandIn/Prefabs.cs); "<field>.<member>" sets a
//                                          member of a [Serializable] object held in a field.
//                                          An object under a RectTransform gets one. Empty inspector
//                                          references are then filled as StandIn/Prefabs.cs says.
//       <any other asset class> <name>     a blank one (Font, Material, Shader, TMP_SpriteAsset, ...)
//     Lines starting with '#' and empty lines between entries are skipped. Names may carry an
//     extension ("Configs.txt", "Particle_1.prefab"); LoadAsset finds an asset by its name with or
//     without the extension, ignoring case.
// A missing or unreadable file gives null, and so does a file already loaded and not unloaded, as in Unity.
// Resources (Unity's built-in asset folder) are read from <dataPath>/Resources.assetbundle in the same
// format, at offset 0, named by their path under the folder ("TransitionMap/1").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.StandIn;
using UnityEngine.U2D;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly Dictionary<string, AssetBundle> loaded = new Dictionary<string, AssetBundle>();
        readonly string path;
        readonly List<(string kind, string name, Func<Object> make)> entries = new List<(string, string, Func<Object>)>();
        readonly Dictionary<string, Object> made = new Dictionary<string, Object>();

        AssetBundle(string path) { this.path = path; name = Path.GetFileName(path); }

        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            string full = Path.GetFullPath(path);
            if (loaded.ContainsKey(full))
            {
                Debug.LogError($"The AssetBundle '{path}' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            try
            {
                var bytes = File.ReadAllBytes(full);
                var bundle = new AssetBundle(full);
                bundle.Parse(bytes, (int)offset);
                return loaded[full] = bundle;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException || e is ArgumentException)
            {
                Debug.LogError($"Unable to open archive file: {path} ({e.Message})");
                return null;
            }
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            var request = new AssetBundleCreateRequest();
            request.step = () => { request.assetBundle = LoadFromFile(path, crc, offset); return true; };
            Loop.AddOperation(request);
            return request;
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (var b in loaded.Values.ToArray()) b.Unload(unloadAllObjects);
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            loaded.Remove(path);
            if (unloadAllLoadedObjects) foreach (var o in made.Values) Loop.DestroyNow(o);
            destroyed = true;
        }

        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        public Object LoadAsset(string name, Type type)
        {
            string key = Strip(name);
            foreach (var e in entries)
                if (Strip(e.name) == key && Get(e) is Object o && type.IsInstanceOfType(o)) return o;
            return null;
        }
        public T[] LoadAllAssets<T>() where T : Object => entries.Select(Get).OfType<T>().ToArray();
        public string[] GetAllAssetNames() => entries.Select(e => e.name.ToLowerInvariant()).ToArray();

        public AssetBundleRequest LoadAssetAsync<T>(string name)
        {
            var request = new AssetBundleRequest();
            request.step = () => { request.asset = LoadAsset(name, typeof(T)); return true; };
            Loop.AddOperation(request);
            return request;
        }

        static string Strip(string n) => NoExtension(n).ToLowerInvariant();
        static string NoExtension(string n)
        {
            int dot = n.LastIndexOf('.');
            return dot > 0 && dot >= n.Length - 7 && !n.Substring(dot + 1).All(char.IsDigit) ? n.Substring(0, dot) : n;
        }

        Object Get((string kind, string name, Func<Object> make) e)
        {
            if (made.TryGetValue(e.name, out var o)) return o;
            try { o = e.make(); }
            catch (Exception x) when (x is FormatException || x is ArgumentException || x is MissingMethodException)
            {
                Debug.LogError($"{name}: asset {e.name}: {x.Message}");
                return null;
            }
            o.name = NoExtension(e.name.Substring(e.name.LastIndexOf('/') + 1));
            return made[e.name] = o;
        }

        // Resources: the player's own assets, a bundle at <dataPath>/Resources.assetbundle named by path.
        static AssetBundle resources;
        internal static T[] Resource<T>(string path, bool all) where T : Object
        {
            if (resources == null)
            {
                resources = new AssetBundle(Application.dataPath + "/Resources.assetbundle");
                if (File.Exists(resources.path)) resources.Parse(File.ReadAllBytes(resources.path), 0);
            }
            if (!all) return new[] { resources.LoadAsset<T>(path) };
            return resources.entries.Where(e => e.name.StartsWith(path + "/", StringComparison.OrdinalIgnoreCase)).Select(resources.Get).OfType<T>().ToArray();
        }

        void Parse(byte[] bytes, int pos)
        {
            string ReadLine()
            {
                int end = Array.IndexOf(bytes, (byte)'\n', pos);
                if (end < 0) end = bytes.Length;
                var s = Encoding.UTF8.GetString(bytes, pos, end - pos).TrimEnd('\r');
                pos = Math.Min(end + 1, bytes.Length);
                return s;
            }
            bool Indented() => pos < bytes.Length && bytes[pos] == (byte)' ';
            if (pos > bytes.Length || ReadLine() != "StandInAssetBundle") throw new FormatException("not an asset bundle at this offset");
            while (pos < bytes.Length)
            {
                var line = ReadLine();
                if (line.Trim() == "" || line.StartsWith("#")) continue;
                var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2) throw new FormatException("bad entry: " + line);
                string kind = parts[0], name = parts[1];
                var opts = parts.Skip(2).Where(p => p.Contains('=')).ToDictionary(p => p.Split('=')[0], p => p.Split('=')[1]);
                float Opt(string k, float d) => opts.TryGetValue(k, out var v) ? float.Parse(v, CultureInfo.InvariantCulture) : d;
                var body = new List<string>();
                if (kind == "TextAsset")
                {
                    int n = int.Parse(parts[2]);
                    var data = new byte[n];
                    Array.Copy(bytes, pos, data, 0, n);
                    pos = Math.Min(pos + n + 1, bytes.Length);
                    entries.Add((kind, name, () => new TextAsset(data)));
                    continue;
                }
                while (Indented()) body.Add(ReadLine());
                switch (kind)
                {
                    case "Sprite": entries.Add((kind, name, () => BlankSprite(Opt("w", 1), Opt("h", 1)))); break;
                    case "Texture2D": entries.Add((kind, name, () => new Texture2D((int)Opt("w", 1), (int)Opt("h", 1)))); break;
                    case "AudioClip": entries.Add((kind, name, () => new AudioClip { length = Opt("length", 0) })); break;
                    case "Material": entries.Add((kind, name, () => new Material(Shader.Find(opts.TryGetValue("shader", out var s) ? s : "Standard")))); break;
                    case "Shader": entries.Add((kind, name, () => Shader.Find(name))); break;
                    case "GameObject": entries.Add((kind, name, () => Prefabs.Build(NoExtension(name.Substring(name.LastIndexOf('/') + 1)), body))); break;
                    case "SpriteAtlas":
                        entries.Add((kind, name, () =>
                        {
                            var atlas = new SpriteAtlas();
                            foreach (var s in body.Select(b => b.Trim().Split(' ')))
                            {
                                var o = s.Skip(1).Where(p => p.Contains('=')).ToDictionary(p => p.Split('=')[0], p => float.Parse(p.Split('=')[1], CultureInfo.InvariantCulture));
                                var sprite = BlankSprite(o.GetValueOrDefault("w", 1), o.GetValueOrDefault("h", 1));
                                sprite.name = s[0];
                                atlas.sprites.Add(sprite);
                            }
                            return atlas;
                        }));
                        break;
                    default:
                        var type = Prefabs.FindType(kind);
                        entries.Add((kind, name, () => (Object)Activator.CreateInstance(type, true)));
                        break;
                }
            }
        }

        static Sprite BlankSprite(float w, float h) =>
            Sprite.Create(new Texture2D((int)w, (int)h), new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f));
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => AssetBundle.Resource<T>(path, false)[0];
        public static T[] LoadAll<T>(string path) where T : Object => AssetBundle.Resource<T>(path, true);
        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.step = () => true;
            Loop.AddOperation(op);
            return op;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }
}
