// Stand-in for Unity's PlayerPrefs: typed keys kept in memory and persisted to a JSON file under
// Application.persistentDataPath on Save (and by Engine.Reset, a quit).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static Dictionary<string, object> Values { get { if (values == null) Load(); return values; } }
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value ?? "";
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) => Values.Remove(key);
        public static void DeleteAll() => Values.Clear();

        // Each value is stored with its type: {"key": ["i", "5"]}.
        public static void Save()
        {
            if (values == null) return;
            var file = new Dictionary<string, string[]>();
            foreach (var pair in values)
                file[pair.Key] = pair.Value switch
                {
                    int i => new[] { "i", i.ToString(CultureInfo.InvariantCulture) },
                    float f => new[] { "f", f.ToString("R", CultureInfo.InvariantCulture) },
                    _ => new[] { "s", (string)pair.Value },
                };
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(file));
        }

        internal static void Load()
        {
            values = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            var file = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath));
            foreach (var pair in file)
                values[pair.Key] = pair.Value[0] switch
                {
                    "i" => int.Parse(pair.Value[1], CultureInfo.InvariantCulture),
                    "f" => float.Parse(pair.Value[1], CultureInfo.InvariantCulture),
                    _ => (object)pair.Value[1],
                };
        }
    }
}
