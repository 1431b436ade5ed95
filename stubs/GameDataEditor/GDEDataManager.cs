// Stand-in for the Game Data Editor runtime: loads gde_data and keeps field changes in PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// DataDictionary holds the parsed data file (item key -> field dictionary) and is never changed
    /// by the game. A field change is saved in PlayerPrefs under "&lt;item key&gt;_&lt;field key&gt;" and
    /// read back over the file's value on each load. Encodings in PlayerPrefs: bool as int 0/1,
    /// int, float and string as themselves, Color as "r,g,b,a", Vector3 as "x,y,z" (invariant
    /// culture), a custom reference as the item key ("" for none), a custom list as its item keys
    /// joined with ",".
    /// </summary>
    public static class GDEDataManager
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly List<string> fileOrder = new List<string>();

        public static Dictionary<string, object> DataDictionary { get; private set; } = new Dictionary<string, object>();

        public static bool Init(string dataFilePath)
        {
            TextAsset asset = Resources.Load<TextAsset>(dataFilePath);
            if (asset == null || string.IsNullOrEmpty(asset.text))
            {
                Debug.LogError("GDEDataManager: no data in " + dataFilePath);
                return false;
            }
            return InitFromText(asset.text);
        }

        /// <summary>Parses the data text; on an error the previous data is kept.</summary>
        public static bool InitFromText(string json)
        {
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    if (doc.RootElement.ValueKind != JsonValueKind.Object) throw new JsonException("root is not an object");
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    List<string> order = new List<string>();
                    foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                    {
                        if (!data.ContainsKey(p.Name)) order.Add(p.Name);
                        data[p.Name] = ToObject(p.Value);
                    }
                    DataDictionary = data;
                    fileOrder.Clear();
                    fileOrder.AddRange(order);
                    return true;
                }
            }
            catch (JsonException e)
            {
                Debug.LogError("GDEDataManager: bad data: " + e.Message);
                return false;
            }
        }

        static object ToObject(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> d = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) d[p.Name] = ToObject(p.Value);
                    return d;
                case JsonValueKind.Array:
                    List<object> l = new List<object>();
                    foreach (JsonElement x in e.EnumerateArray()) l.Add(ToObject(x));
                    return l;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number:
                    long n;
                    return e.TryGetInt64(out n) ? (object)n : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        /// <summary>Keys of the items whose "_gdeSchema" is schema, in file order; never null.</summary>
        public static bool GetAllDataKeysBySchema(string schema, out List<string> keys)
        {
            keys = new List<string>();
            foreach (string k in fileOrder)
            {
                Dictionary<string, object> fields;
                string s;
                if (!k.StartsWith("_gde", StringComparison.Ordinal) && Get(k, out fields)
                    && fields.TryGetString("_gdeSchema", out s) && s == schema)
                    keys.Add(k);
            }
            return keys.Count > 0;
        }

        public static bool Get(string key, out Dictionary<string, object> data)
        {
            object o = null;
            data = key != null && DataDictionary.TryGetValue(key, out o) ? o as Dictionary<string, object> : null;
            return data != null;
        }

        /// <summary>Drops the saved override, so the file's value applies again on the next load.</summary>
        public static void ResetToDefault(string itemKey, string fieldKey)
        {
            PlayerPrefs.DeleteKey(itemKey + "_" + fieldKey);
        }

        public static bool GetBool(string key, bool dflt) { return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key, dflt ? 1 : 0) != 0 : dflt; }
        public static void SetBool(string key, bool value) { PlayerPrefs.SetInt(key, value ? 1 : 0); }

        public static int GetInt(string key, int dflt) { return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key, dflt) : dflt; }
        public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }

        public static float GetFloat(string key, float dflt) { return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetFloat(key, dflt) : dflt; }
        public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }

        public static string GetString(string key, string dflt) { return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key, dflt) : dflt; }
        public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value ?? string.Empty); }

        public static Color GetColor(string key, Color dflt)
        {
            float[] f = GetFloats(key, 4);
            return f == null ? dflt : new Color(f[0], f[1], f[2], f[3]);
        }
        public static void SetColor(string key, Color value) { SetFloats(key, value.r, value.g, value.b, value.a); }

        public static Vector3 GetVector3(string key, Vector3 dflt)
        {
            float[] f = GetFloats(key, 3);
            return f == null ? dflt : new Vector3(f[0], f[1], f[2]);
        }
        public static void SetVector3(string key, Vector3 value) { SetFloats(key, value.x, value.y, value.z); }

        /// <summary>A saved reference is reloaded from the game data by its item key; "" means none.</summary>
        public static T GetCustom<T>(string key, T dflt) where T : IGDEData, new()
        {
            if (!PlayerPrefs.HasKey(key)) return dflt;
            T item;
            DataDictionary.TryGetCustom(PlayerPrefs.GetString(key, string.Empty), out item);
            return item;
        }
        public static void SetCustom<T>(string key, T value) where T : IGDEData
        {
            PlayerPrefs.SetString(key, value == null ? string.Empty : value.Key);
        }

        /// <summary>A saved list is reloaded item by item from the game data; unknown keys are skipped.</summary>
        public static List<T> GetCustomList<T>(string key, List<T> dflt) where T : IGDEData, new()
        {
            if (!PlayerPrefs.HasKey(key)) return dflt;
            List<T> list = new List<T>();
            foreach (string k in PlayerPrefs.GetString(key, string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                T item;
                if (DataDictionary.TryGetCustom(k, out item)) list.Add(item);
            }
            return list;
        }
        public static void SetCustomList<T>(string key, List<T> value) where T : IGDEData
        {
            List<string> keys = new List<string>();
            if (value != null) foreach (T item in value) if (item != null) keys.Add(item.Key);
            PlayerPrefs.SetString(key, string.Join(",", keys));
        }

        static float[] GetFloats(string key, int count)
        {
            if (!PlayerPrefs.HasKey(key)) return null;
            string[] parts = PlayerPrefs.GetString(key, string.Empty).Split(',');
            if (parts.Length != count) return null;
            float[] f = new float[count];
            for (int i = 0; i < count; i++)
                if (!float.TryParse(parts[i], NumberStyles.Float, Inv, out f[i])) return null;
            return f;
        }

        static void SetFloats(string key, params float[] values)
        {
            string[] parts = new string[values.Length];
            for (int i = 0; i < values.Length; i++) parts[i] = values[i].ToString("R", Inv);
            PlayerPrefs.SetString(key, string.Join(",", parts));
        }
    }
}
