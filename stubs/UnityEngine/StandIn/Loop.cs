// Part of the engine stand-in: the objects of the loaded scenes and the player loop that
// Player.Tick runs: messages to scripts by name (Awake, OnEnable, Start, FixedUpdate, Update,
// LateUpdate, OnDisable, OnDestroy, ...), coroutines, Invoke, async operations and destruction at
// the end of the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class Loop
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Transform> roots = new List<Transform>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static int ActiveSceneHandle = 1;
        internal static bool inFixedUpdate;
        static int deferred;    // > 0 while a scene or a copy is being built: scripts wake afterwards

        internal static IEnumerable<GameObject> Live() => objects.Where(o => !o.destroyed).ToArray();
        internal static IEnumerable<GameObject> Roots(int scene) =>
            roots.Select(t => t.gameObject).Where(o => !o.destroyed && o.sceneHandle == scene).ToArray();

        internal static void Register(GameObject go) { objects.Add(go); roots.Add(go.transform); }
        internal static List<Transform> RootsOf(Transform t) => t.gameObject.IsAsset ? new List<Transform> { t } : roots;
        internal static void SetRoot(Transform t, bool isRoot)
        {
            if (t.gameObject.IsAsset) return;
            if (isRoot) roots.Add(t); else roots.Remove(t);
        }
        internal static void ReplaceRoot(Transform old, Transform now)
        {
            int i = roots.IndexOf(old);
            if (i >= 0) roots[i] = now;
        }

        internal static void Report(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.Error.WriteLine(e);
        }

        // Calls the script's message `name` (declared in its class or a base, any access) if it has one.
        internal static object Send(MonoBehaviour mb, string name, params object[] args)
        {
            var type = mb.GetType();
            if (!messages.TryGetValue((type, name), out var m))
            {
                for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                messages[(type, name)] = m;
            }
            if (m == null) return null;
            try
            {
                var result = m.Invoke(mb, args);
                if (result is System.Collections.IEnumerator routine && mb.isActiveAndEnabled) mb.StartCoroutine(routine);
                return result;
            }
            catch (Exception e) { Report(e); return null; }
        }

        internal static void Defer(Action build, Func<IEnumerable<GameObject>> woken)
        {
            deferred++;
            try { build(); }
            finally { deferred--; }
            if (deferred == 0) foreach (var go in woken()) if (go.activeInHierarchy) Activate(go, true);
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb) || c.gameObject.IsAsset) return;
            behaviours.Add(mb);
            if (deferred == 0 && mb.gameObject.activeInHierarchy) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.enabled && !mb.onEnabled && mb.gameObject.activeInHierarchy && !mb.destroyed)
            {
                mb.onEnabled = true;
                Send(mb, "OnEnable");
            }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (mb.onEnabled) { mb.onEnabled = false; Send(mb, "OnDisable"); }
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.awoken || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled) Wake(mb); else Disable(mb);
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            if (deferred == 0 && !go.IsAsset) Activate(go, active);
        }

        static void Activate(GameObject go, bool active)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (active) Wake(mb);
                else { Disable(mb); Coroutines.Stop(mb, null, true); }
            }
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.m_Active) Activate(child.gameObject, active);
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj != null) doomed.Add((obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (var mb in go.GetComponentsInChildren<MonoBehaviour>(true)) Disable(mb);
                foreach (var mb in go.GetComponentsInChildren<MonoBehaviour>(true)) DestroyScript(mb);
                var t = go.transform;
                if (t.m_Parent != null) t.m_Parent.children.Remove(t); else roots.Remove(t);
                MarkDestroyed(go);
            }
            else if (obj is MonoBehaviour mb)
            {
                Disable(mb);
                DestroyScript(mb);
                mb.gameObject.components.Remove(mb);
            }
            else if (obj is Component c && !(obj is Transform)) { c.destroyed = true; c.gameObject.components.Remove(c); }
            else obj.destroyed = true;
        }

        static void DestroyScript(MonoBehaviour mb)
        {
            Coroutines.Stop(mb, null, true);
            Coroutines.CancelInvoke(mb, null);
            if (mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
            mb.destroyed = true;
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (var child in go.transform.children) MarkDestroyed(child.gameObject);
            foreach (var c in go.components) c.destroyed = true;
            go.destroyed = true;
        }

        internal static void AddOperation(AsyncOperation op) => operations.Add(op);

        // Runs one frame.
        internal static void Tick()
        {
            Time.BeginFrame();
            foreach (var op in operations.ToArray())
            {
                bool finished;
                try { finished = op.step(); }
                catch (Exception e) { Report(e); finished = true; }
                if (finished) { operations.Remove(op); op.Finish(); }
            }
            for (int i = 0; i < behaviours.Count; i++)
            {
                var mb = behaviours[i];
                if (!mb.started && !mb.destroyed && mb.isActiveAndEnabled && mb.awoken) { mb.started = true; Send(mb, "Start"); }
            }
            var snapshot = behaviours.ToArray();
            float frameTime = Time.time;
            inFixedUpdate = true;
            while (Time.fixedTime + Time.fixedDeltaTime <= frameTime)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                Each(snapshot, "FixedUpdate");
            }
            inFixedUpdate = false;
            Each(snapshot, "Update");
            Coroutines.Run(false);
            Coroutines.RunInvokes();
            Each(snapshot, "LateUpdate");
            Coroutines.Run(true);
            foreach (var d in doomed.ToArray())
                if (d.at <= Time.time) { doomed.Remove(d); DestroyNow(d.obj); }
            behaviours.RemoveAll(mb => mb.destroyed);
            objects.RemoveAll(o => o.destroyed);
        }

        static void Each(MonoBehaviour[] list, string message)
        {
            foreach (var mb in list)
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Send(mb, message);
        }

        // Application-wide messages (OnApplicationPause, OnApplicationQuit) to every live script.
        internal static void Broadcast(string message, params object[] args)
        {
            foreach (var mb in behaviours.ToArray()) if (!mb.destroyed) Send(mb, message, args);
        }

        // Loading a scene (SceneManagement): the objects of the other scenes go, the new ones are built.
        internal static void ReplaceScenes(int handle, Action build)
        {
            foreach (var t in roots.ToArray())
                if (t.gameObject.sceneHandle != SceneManagement.Scene.DontDestroyHandle) DestroyNow(t.gameObject);
            ActiveSceneHandle = handle;
            Defer(build, () => Roots(handle));
        }
    }
}
