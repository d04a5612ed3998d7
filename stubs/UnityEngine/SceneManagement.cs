// Stands in for Unity's UnityEngine.SceneManagement (Scene, SceneManager, LoadSceneMode). The host says
// what each scene holds (Player.RegisterScene); loading one replaces the objects of the others, except
// those kept by DontDestroyOnLoad.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal const int DontDestroyHandle = -1;
        internal static readonly Dictionary<int, (string name, int index)> loaded =
            new Dictionary<int, (string, int)> { [1] = ("", -1), [DontDestroyHandle] = ("DontDestroyOnLoad", -1) };
        int m_Handle;
        internal static Scene Of(int handle) => new Scene { m_Handle = handle };

        public int handle => m_Handle;
        public string name => loaded.TryGetValue(m_Handle, out var s) ? s.name : null;
        public int buildIndex => loaded.TryGetValue(m_Handle, out var s) ? s.index : -1;
        public bool isLoaded => loaded.ContainsKey(m_Handle);
        public bool IsValid() => m_Handle != 0;
        public GameObject[] GetRootGameObjects() => Loop.Roots(m_Handle).ToArray();
        public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
        public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => m_Handle;
    }

    public static class SceneManager
    {
        internal static readonly Dictionary<int, (string name, Action build)> registered = new Dictionary<int, (string, Action)>();
        static int nextHandle = 2;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static Scene GetActiveScene() => Scene.Of(Loop.ActiveSceneHandle);

        // Loads at once (the host's first scene).
        internal static void Load(int buildIndex)
        {
            var (name, build) = registered[buildIndex];
            int handle = nextHandle++;
            // Loading here always drops every other scene and raises no sceneUnloaded event; Unity
            // raises sceneUnloaded for each scene a Single load unloads.
            foreach (var h in Scene.loaded.Keys.Where(h => h != Scene.DontDestroyHandle).ToArray()) Scene.loaded.Remove(h);
            Scene.loaded[handle] = (name, buildIndex);
            Loop.ReplaceScenes(handle, build);
            sceneLoaded?.Invoke(Scene.Of(handle), LoadSceneMode.Single);
        }

        // Reaches progress 0.9 on the next frame, then loads as soon as allowSceneActivation is on.
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            if (!registered.ContainsKey(sceneBuildIndex))
            {
                Debug.LogError($"Scene with build index: {sceneBuildIndex} couldn't be loaded.");
                return null;
            }
            var op = new AsyncOperation();
            op.step = () =>
            {
                op.m_Progress = 0.9f;
                if (!op.allowSceneActivation) return false;
                Load(sceneBuildIndex);
                return true;
            };
            Loop.AddOperation(op);
            return op;
        }
    }
}
