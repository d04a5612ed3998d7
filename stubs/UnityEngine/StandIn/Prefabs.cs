// Part of the engine stand-in: builds a prefab template (a GameObject that is an asset, whose scripts
// never run) from the plain-text tree of an asset bundle (see AssetBundle.cs), and wires a template's
// or a scene object's inspector references as the prefab would have: every serialized field of a
// script that holds a GameObject or a component and is still empty gets a child object named after
// the field (an existing descendant of that name if there is one) carrying that component; fields that a
// script inherits from an engine class (a Toggle's group) are left as they are. Serialized
// lists, arrays, strings and [Serializable] objects left null become empty, as Unity's loader leaves them.
// A list or array field is given its elements by a count ("images=3"): see Elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine.StandIn
{
    internal static class Prefabs
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        // A type of a loaded assembly by its name or full name.
        internal static Type FindType(string name)
        {
            if (types.TryGetValue(name, out var t)) return t;
            t = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                .Where(x => typeof(Object).IsAssignableFrom(x))
                .OrderBy(x => x.FullName == name ? 0 : 1).FirstOrDefault(x => x.FullName == name || x.Name == name);
            return types[name] = t ?? throw new FormatException("no such type: " + name);
        }

        // Lines "  name [inactive]: Component, Component(field=value; field=value)", two spaces a level.
        // A value "@a/b" refers to the object at that path under the root (or its component of the member's type).
        internal static GameObject Build(string assetName, IList<string> lines)
        {
            var stack = new List<GameObject>();
            var links = new List<(Component c, string member, string path)>();
            var sets = new List<Action>();
            GameObject root = null;
            foreach (var line in lines)
            {
                int level = (line.Length - line.TrimStart(' ').Length) / 2 - 1;
                if (level < 0 || level > stack.Count) throw new FormatException("bad indentation: " + line);
                var colon = line.IndexOf(':');
                string head = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                bool inactive = head.EndsWith("[inactive]");
                if (inactive) head = head.Substring(0, head.Length - "[inactive]".Length).Trim();
                var go = new GameObject(head, 0);
                var specs = colon < 0 ? new List<string>() : SplitTop(line.Substring(colon + 1), ',');
                if (level > 0 && stack[level - 1].transform is RectTransform || specs.Any(s => s.Trim() == "RectTransform"))
                    go.AddComponent<RectTransform>();
                foreach (var spec in specs.Select(s => s.Trim()).Where(s => s != ""))
                {
                    int open = spec.IndexOf('(');
                    var c = go.AddComponent(FindType(open < 0 ? spec : spec.Substring(0, open).Trim()));
                    if (open >= 0)
                        foreach (var pair in spec.Substring(open + 1).TrimEnd(')').Split(';').Where(p => p.Contains('=')))
                        {
                            string member = pair.Substring(0, pair.IndexOf('=')).Trim(), value = pair.Substring(pair.IndexOf('=') + 1).Trim();
                            if (value.StartsWith("@")) links.Add((c, member, value.Substring(1)));
                            else sets.Add(() => Set(c, member, value));
                        }
                }
                go.m_Active = !inactive;
                stack.RemoveRange(level, stack.Count - level);
                if (level > 0) go.transform.SetParent(stack[level - 1].transform, false);
                else if (root == null) root = go;
                else throw new FormatException("a prefab has one root: " + line);
                stack.Add(go);
            }
            if (root == null) throw new FormatException("empty prefab " + assetName);
            foreach (var (c, member, path) in links)
            {
                var target = root.transform.Find(path) ?? throw new FormatException($"{assetName} has no {path}");
                Set(c, member, target);
            }
            root.name = assetName;
            foreach (var set in sets) set();
            Wire(root);
            return root;
        }

        static List<string> SplitTop(string s, char sep)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == sep && depth == 0) { parts.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(s.Substring(start));
            return parts;
        }

        // Sets a field or property from its text: a number, bool, enum name, string, or "x,y[,z[,w]]" for vectors and colours.
        // "a.b" is member b of the [Serializable] object in field a (made if still null).
        static void Set(object target, string member, object given)
        {
            for (int dot; (dot = member.IndexOf('.')) > 0; member = member.Substring(dot + 1))
            {
                var outer = target.GetType().GetField(member.Substring(0, dot), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                var inner = outer.GetValue(target) ?? Activator.CreateInstance(outer.FieldType);
                outer.SetValue(target, inner);
                target = inner;
            }
            var t = target.GetType();
            var f = t.GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var p = f == null ? t.GetProperty(member, BindingFlags.Instance | BindingFlags.Public) : null;
            var type = f?.FieldType ?? p?.PropertyType ?? throw new FormatException($"{t.Name} has no member {member}");
            object value;
            string text = given as string;
            float[] n() => text.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            if (given is Transform linked) value = type == typeof(GameObject) ? linked.gameObject : (object)linked.GetComponent(type);
            else if (type == typeof(string)) value = text;
            else if (type.IsEnum) value = Enum.Parse(type, text, true);
            else if (type == typeof(Color)) { var v = n(); value = new Color(v[0], v[1], v[2], v.Length > 3 ? v[3] : 1); }
            else if (type == typeof(Vector2)) { var v = n(); value = new Vector2(v[0], v[1]); }
            else if (type == typeof(Vector3)) { var v = n(); value = new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0); }
            else if (typeof(IList).IsAssignableFrom(type) && target is Component owner) value = Elements(owner, member, type, int.Parse(text));
            else value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (f != null) f.SetValue(target, value); else p.SetValue(target, value);
        }

        // A list or array field given a count n: element i stands at the descendant "<field><i>" (made
        // under the owner if the tree has none): that object, its component of the element type, or a
        // new [Serializable] element whose own references are wired under that object.
        static object Elements(Component owner, string member, Type type, int n)
        {
            var et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
            for (int i = 0; i < n; i++)
            {
                var go = Descendant(owner.transform, member + i)?.gameObject;
                if (go == null)
                {
                    go = new GameObject(member + i, 0);
                    if (owner.transform is RectTransform) go.AddComponent<RectTransform>();
                    go.transform.SetParent(owner.transform, false);
                }
                object e = et == typeof(GameObject) ? go : typeof(Component).IsAssignableFrom(et) ? go.GetComponent(et) ?? go.AddComponent(et) : Activator.CreateInstance(et);
                if (!(e is Object)) WireFields(e, go, new HashSet<Type>());
                list.Add(e);
            }
            if (!type.IsArray) return list;
            var array = Array.CreateInstance(et, n);
            list.CopyTo(array, 0);
            return array;
        }

        // Fills the empty inspector references of the scripts on go and below it (see the top of this file).
        internal static void Wire(GameObject go) => Wire(go, new HashSet<Type>());

        static void Wire(GameObject go, HashSet<Type> outer)
        {
            foreach (var c in go.components.ToArray())
                if (!(c.GetType().Assembly == typeof(Object).Assembly) && outer.Add(c.GetType()))
                {
                    WireFields(c, go, outer);
                    outer.Remove(c.GetType());
                }
            foreach (var child in go.transform.children.ToArray()) Wire(child.gameObject, outer);
        }

        static void WireFields(object owner, GameObject go, HashSet<Type> outer)
        {
            for (var t = owner.GetType(); t != null && t.Assembly != typeof(Object).Assembly && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Cloner.IsSerialized(f)) continue;
                    var ft = f.FieldType;
                    var value = f.GetValue(owner);
                    if (value is Object o && o != null) continue;
                    if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract)
                    {
                        if (outer.Contains(ft)) continue;
                        var child = Descendant(go.transform, f.Name)?.gameObject;
                        if (child == null)
                        {
                            child = new GameObject(f.Name, go.IsAsset ? 0 : go.transform.root.gameObject.sceneHandle);
                            if (go.transform is RectTransform || ft == typeof(RectTransform)) child.AddComponent<RectTransform>();
                            child.transform.SetParent(go.transform, false);
                        }
                        f.SetValue(owner, ft == typeof(GameObject) ? (object)child : child.GetComponent(ft) ?? child.AddComponent(ft));
                        if (ft != typeof(GameObject) && ft != typeof(Transform) && ft != typeof(RectTransform)) Wire(child, outer);
                    }
                    else if (value == null && ft == typeof(string)) f.SetValue(owner, "");
                    else if (value == null && ft.IsArray) f.SetValue(owner, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (value == null && typeof(IList).IsAssignableFrom(ft)) f.SetValue(owner, Activator.CreateInstance(ft));
                    else if (!ft.IsValueType && !typeof(Object).IsAssignableFrom(ft) && ft != typeof(string) && !typeof(IList).IsAssignableFrom(ft) && outer.Add(ft))
                    {
                        if (value == null)
                            f.SetValue(owner, value = ft.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(ft) : RuntimeHelpers.GetUninitializedObject(ft));
                        WireFields(value, go, outer);
                        outer.Remove(ft);
                    }
                }
        }

        static Transform Descendant(Transform t, string name)
        {
            var queue = new Queue<Transform>(t.children);
            while (queue.Count > 0)
            {
                var c = queue.Dequeue();
                if (c.name == name) return c;
                foreach (var g in c.children) queue.Enqueue(g);
            }
            return null;
        }
    }
}
