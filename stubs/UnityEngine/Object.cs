// Stands in for Unity's UnityEngine.Object: names, `== null` for destroyed objects, Instantiate (a copy
// of a template with the references inside it remapped), Destroy at the end of the frame,
// DontDestroyOnLoad and FindObjectsOfType. The copying itself is in StandIn/Cloner.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum HideFlags { None = 0, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int nextId;
        readonly int id = System.Threading.Interlocked.Increment(ref nextId);
        internal bool destroyed;
        string m_Name = "";

        public virtual string name { get => m_Name; set => m_Name = value ?? ""; }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => id;

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b)
        {
            bool la = Alive(a), lb = Alive(b);
            if (!la || !lb) return la == lb;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && !Alive(this);
        public override int GetHashCode() => id;
        public override string ToString() => $"{name} ({GetType().FullName})";

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null, false, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object =>
            (T)Cloner.Clone(original, parent, worldPositionStays, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Cloner.Clone(original, null, false, (position, rotation));
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
            (T)Cloner.Clone(original, parent, false, (position, rotation));
        public static Object Instantiate(Object original) => Cloner.Clone(original, null, false, null);
        public static Object Instantiate(Object original, Transform parent) => Cloner.Clone(original, parent, false, null);

        public static void Destroy(Object obj) => Loop.Destroy(obj, 0);
        public static void Destroy(Object obj, float t) => Loop.Destroy(obj, t);
        public static void DestroyImmediate(Object obj) => Loop.DestroyNow(obj);
        /// <summary>
        /// allowDestroyingAssets is ignored here, and so is any asset check; Unity refuses to
        /// destroy an asset unless this flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => Loop.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // Given a child, this stub moves the child's whole root hierarchy; Unity applies
            // DontDestroyOnLoad only to root objects and only warns when given a child.
            if (go != null) go.transform.root.gameObject.sceneHandle = SceneManagement.Scene.DontDestroyHandle;
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in Loop.Live())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
            }
            // Typed as Unity's are, so that (T[])FindObjectsOfType(typeof(T)) holds.
            var result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }
    }
}
