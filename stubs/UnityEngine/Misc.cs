// Stands in for smaller parts of Unity: ScriptableObject, JsonUtility, ColorUtility, RectInt, Caching,
// UnityEngine.Profiling.Profiler, GUIUtility's clipboard and Unity.Mathematics.math.
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }

    [Serializable]
    public struct RectInt
    {
        public int x, y, width, height;
        public RectInt(int x, int y, int width, int height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Caching
    {
        public static bool ready => true;
    }

    // Unity's JSON of an object: its serialized fields (public or [SerializeField]), not its properties.
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { Fields } },
        };

        static void Fields(JsonTypeInfo info)
        {
            if (info.Kind != JsonTypeInfoKind.Object) return;
            info.Properties.Clear();
            for (var t = info.Type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    var p = info.CreateJsonPropertyInfo(f.FieldType, f.Name);
                    p.Get = f.GetValue;
                    p.Set = f.SetValue;
                    info.Properties.Add(p);
                }
            var type = info.Type;
            info.CreateObject = () => type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : RuntimeHelpers.GetUninitializedObject(type);
        }

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public static class ColorUtility
    {
        // "#RGB", "#RRGGBB", "#RRGGBBAA" or a colour name Unity knows.
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = Color.black;
            if (string.IsNullOrEmpty(htmlString)) return false;
            switch (htmlString.ToLowerInvariant())
            {
                case "white": color = Color.white; return true;
                case "black": color = Color.black; return true;
                case "red": color = Color.red; return true;
                case "green": color = Color.green; return true;
                case "blue": color = Color.blue; return true;
                case "yellow": color = new Color(1, 1, 0); return true;
            }
            if (htmlString[0] != '#') return false;
            var hex = htmlString.Substring(1);
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), c => new string(c, 2)));
            if (hex.Length != 6 && hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)) return false;
            if (hex.Length == 6) v = v << 8 | 0xFF;
            color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            return true;
        }

        public static string ToHtmlStringRGB(Color color)
        {
            Color32 c = color;
            return $"{c.r:X2}{c.g:X2}{c.b:X2}";
        }
    }

    public static class GUIUtility
    {
        // The system clipboard; headless, one kept here.
        public static string systemCopyBuffer { get; set; } = "";
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static long GetTotalAllocatedMemoryLong() => GC.GetTotalMemory(false);
    }
}

namespace Unity.Mathematics
{
    public static class math
    {
        public static int abs(int x) => Math.Abs(x);
    }
}
