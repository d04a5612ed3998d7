// The engine stand-in's side of the host contract (the host is stubs/UnityPlayer; nothing of Unity's).
//
// The host:
//  - sets the settings below before it starts: Version (Application.version), DataPath,
//    StreamingAssetsPath, PersistentDataPath, Reachability, Layers (the project's own layer names,
//    layer 8 on, for LayerMask), and Hosts, a map of the host names the
//    code fixes ("cdn.example") to a local "host:port" ("127.0.0.1:8080"). ResolveUrl applies that map;
//    UnityWebRequest, Ping and the BestHTTP stand-in send every URL through it.
//  - registers each scene's content: RegisterScene(buildIndex, name, build). `build` creates the
//    scene's objects in code and sets their inspector fields; their scripts get Awake/OnEnable only
//    after build returns, as when Unity loads a scene. Wire(go), called inside build, fills the empty
//    inspector references of the scripts on go and below it with child objects, as a prefab's are
//    (StandIn/Prefabs.cs). Prefab(name, lines) makes a prefab template that a scene's inspector
//    field holds, from lines as a bundle's GameObject entry writes them (AssetBundle.cs).
//    SceneManager.LoadSceneAsync(index) uses the
//    same table. LoadFirstScene(index) loads the first one at once, then calls the game's
//    [RuntimeInitializeOnLoadMethod] methods.
//  - calls Tick() once a frame from one thread (the main thread). A frame: async operations
//    (scene loads, web requests, asset bundle loads), Start of new scripts, FixedUpdate (fixed
//    0.02 s steps on the scaled clock), Update, coroutines waiting for null / WaitForSeconds (scaled) /
//    WaitForSecondsRealtime / an AsyncOperation / another coroutine, Invoke and InvokeRepeating,
//    LateUpdate, coroutines waiting for WaitForEndOfFrame, then Destroy()ed objects go (OnDisable,
//    OnDestroy). Awake/OnEnable run when a script is added to or its object becomes active;
//    OnDisable when it is disabled or its object deactivated. Time follows the real clock and
//    Time.timeScale.
//  - sets Input between frames: SetKey, SetMouseButton, MousePosition, SetAxis. A press or release is
//    seen by GetKeyDown/GetKeyUp (GetMouseButtonDown/Up) during the next frame only; an axis keeps
//    its value until set again (so "Mouse ScrollWheel" goes back to 0 after the frame it scrolls).
//  - reads Roots (the root objects of the loaded scenes, DontDestroyOnLoad ones included),
//    QuitRequested (set by Application.Quit) and OpenedUrls (Application.OpenURL);
//    calls Pause(bool) for OnApplicationPause and Quit() for OnApplicationQuit.
// Debug.Log/LogWarning/LogError print a line on standard output unless Debug.unityLogger.logEnabled
// is off. Exceptions thrown by scripts inside the player loop are caught (as Unity does) and printed
// on standard error.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine.StandIn
{
    public static class Player
    {
        public static string Version = "1.0.0";
        public static string DataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static string StreamingAssetsPath = DataPath + "/StreamingAssets";
        public static string PersistentDataPath = DataPath + "/persistent";
        public static bool DebugBuild;
        public static string JavaClassPath;   // the Java classes AndroidJavaClass loads; null: <repo>/002_SyneRioInstallApk/bin/java
        public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static readonly Dictionary<string, string> Hosts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public static readonly List<string> Layers = new List<string>();
        public static bool QuitRequested;
        public static readonly List<string> OpenedUrls = new List<string>();

        public static Uri ResolveUrl(Uri url)
        {
            if (!url.IsAbsoluteUri || !Hosts.TryGetValue(url.Host, out var to)) return url;
            var b = new UriBuilder(url) { Scheme = url.Scheme == "https" ? "http" : url.Scheme };
            var parts = to.Split(':');
            b.Host = parts[0];
            b.Port = parts.Length > 1 ? int.Parse(parts[1]) : 80;
            return b.Uri;
        }
        public static string ResolveUrl(string url) =>
            Uri.TryCreate(url, UriKind.Absolute, out var u) && Hosts.ContainsKey(u.Host) ? ResolveUrl(u).ToString() : url;

        public static void RegisterScene(int buildIndex, string name, Action build) =>
            SceneManager.registered[buildIndex] = (name, build);

        public static void Wire(GameObject go) => Prefabs.Wire(go);

        public static GameObject Prefab(string name, params string[] lines) => Prefabs.Build(name, lines);

        public static void LoadFirstScene(int buildIndex)
        {
            SceneManager.Load(buildIndex);
            // Only the assemblies built on the engine (the game's scripts) can carry the attribute.
            string engine = typeof(Player).Assembly.GetName().Name;
            foreach (var m in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == engine))
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))))
            {
                try { m.Invoke(null, null); } catch (Exception e) { Loop.Report(e); }
            }
        }

        public static void Tick()
        {
            Loop.Tick();
            Input.EndFrame();
        }

        public static IEnumerable<GameObject> Roots =>
            Scene.loaded.Keys.OrderBy(h => h == Scene.DontDestroyHandle).SelectMany(Loop.Roots).ToArray();

        public static void Pause(bool paused) => Loop.Broadcast("OnApplicationPause", paused);
        public static void Quit() => Loop.Broadcast("OnApplicationQuit");

        public static void SetKey(KeyCode key, bool down) => Input.Set(key, down);
        public static void SetMouseButton(int button, bool down) => Input.Set(KeyCode.Mouse0 + button, down);
        public static Vector3 MousePosition { get => Input.mousePosition; set => Input.mousePosition = value; }
        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;
    }
}
