// Stands in for Unity's UnityEngine.PlayerPrefs: typed values kept in <persistentDataPath>/PlayerPrefs.json
// (a JSON object of key -> "i:<int>", "f:<float>" or "s:<text>"), read on first use, written on every change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                return values;
            }
        }

        /// <summary>
        /// Unlike Unity, which holds changes in memory until Save or quit, every setter here
        /// rewrites the whole file at once.
        /// </summary>
        static void Put(string key, string typed) { Values[key] = typed; Save(); }
        static string Read(string key, char type) =>
            Values.TryGetValue(key, out var v) && v.Length > 1 && v[0] == type ? v.Substring(2) : null;

        public static void SetInt(string key, int value) => Put(key, "i:" + value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Put(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Put(key, "s:" + value);
        public static int GetInt(string key, int defaultValue = 0) => Read(key, 'i') is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Read(key, 'f') is string s ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Read(key, 's') ?? defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
        }
    }
}
