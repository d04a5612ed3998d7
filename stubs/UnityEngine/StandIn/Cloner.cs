// Part of the engine stand-in: Object.Instantiate. A GameObject is copied with its children and
// components, as Unity copies one: a script's serialized fields (public or [SerializeField], of a type
// Unity serializes) are copied, the engine's own components are copied whole, and every reference to
// an object or component inside the copied tree points at its copy. The copies' scripts wake (Awake,
// OnEnable) once the whole tree stands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine.StandIn
{
    internal static class Cloner
    {
        static readonly Assembly engine = typeof(Object).Assembly;
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, (Vector3 pos, Quaternion rot)? at)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var asset = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, asset, new Dictionary<Object, Object>(), 0);
                asset.name = original.name + "(Clone)";
                return asset;
            }
            var map = new Dictionary<Object, Object>();
            GameObject copy = null;
            Loop.Defer(() =>
            {
                copy = CopyTree(source, map);
                foreach (var pair in map)
                    if (pair.Key is Component c) CopyFields(c, pair.Value, map, 0);
                copy.name = source.name + "(Clone)";
                if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
                if (at != null) { copy.transform.position = at.Value.pos; copy.transform.rotation = at.Value.rot; }
            }, () => new[] { copy });
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, Loop.ActiveSceneHandle) { layer = src.layer, tag = src.tag };
            go.m_Active = src.m_Active;
            if (src.transform is RectTransform) go.AddComponent<RectTransform>();
            map[src] = go;
            map[src.transform] = go.transform;
            for (int i = 1; i < src.components.Count; i++)
            {
                var c = src.components[i];
                var d = (Component)Activator.CreateInstance(c.GetType(), true);
                d.go = go;
                go.components.Add(d);
                Loop.ComponentAdded(d);
                map[c] = d;
            }
            foreach (var child in src.transform.children)
                CopyTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        // Copies a component's (or a serializable object's) fields from src to dst.
        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            for (var t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                {
                    if (t == typeof(Transform) && (f.Name == nameof(Transform.m_Parent) || f.Name == nameof(Transform.children))) continue;
                    if (f.IsInitOnly || t.Assembly != engine && !IsSerialized(f)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
                }
        }

        // Unity's rule for a script field it saves: public or [SerializeField], not [NonSerialized],
        // and of a type it can save.
        internal static bool IsSerialized(FieldInfo f) =>
            !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField)))
            && IsSerializable(f.FieldType);

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType());
            // Nested containers such as int[][] or List<int[]> are accepted here. Unity does not
            // serialize them, so in a Unity copy such fields keep their initial values instead of
            // being copied.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
            if (t.Assembly == engine) return !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t);
            return t.Assembly != typeof(object).Assembly && !t.IsAbstract && !t.IsGenericTypeDefinition && t.IsDefined(typeof(SerializableAttribute));
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                // A null field of a serializable class stays null in the copy; Unity's serializer
                // gives such a field a new default instance instead.
                case null: return null;
                case Object o: return map.TryGetValue(o, out var copy) ? copy : o;
                case string _: return v;
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map, depth), i);
                    return arr;
                case IList list when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var l = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var item in list) l.Add(CopyValue(item, map, depth));
                    return l;
            }
            var type = v.GetType();
            bool deep = type.Assembly == engine ? !(v is Delegate) : IsSerializable(type);
            // From ten levels down, the copy shares the original's object. Unity's serializer also
            // stops at a depth of ten but carries nothing past it.
            if (type.IsValueType || depth >= 10 || !deep) return v;
            var clone = type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : RuntimeHelpers.GetUninitializedObject(type);
            CopyFields(v, clone, map, depth + 1);
            return clone;
        }
    }
}
