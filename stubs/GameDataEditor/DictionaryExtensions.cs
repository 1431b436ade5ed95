// Stand-in for the Game Data Editor runtime: typed reads from the parsed gde_data field dictionaries.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Each TryGetX sets its out value to the type default and returns false when the key is missing
    /// or the value does not convert. JSON numbers arrive as long or double.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static bool TryGetBool(this Dictionary<string, object> d, string key, out bool value)
        {
            value = false;
            object o;
            if (d == null || key == null || !d.TryGetValue(key, out o) || o == null) return false;
            if (o is bool b) { value = b; return true; }
            if (o is string s) return bool.TryParse(s, out value);
            double n;
            if (!TryNumber(o, out n)) return false;
            value = n != 0;
            return true;
        }

        public static bool TryGetInt(this Dictionary<string, object> d, string key, out int value)
        {
            value = 0;
            object o;
            double n;
            if (d == null || key == null || !d.TryGetValue(key, out o) || !TryNumber(o, out n)) return false;
            value = (int)Math.Round(n);
            return true;
        }

        public static bool TryGetFloat(this Dictionary<string, object> d, string key, out float value)
        {
            value = 0f;
            object o;
            double n;
            if (d == null || key == null || !d.TryGetValue(key, out o) || !TryNumber(o, out n)) return false;
            value = (float)n;
            return true;
        }

        public static bool TryGetString(this Dictionary<string, object> d, string key, out string value)
        {
            value = null;
            object o;
            if (d == null || key == null || !d.TryGetValue(key, out o) || o == null) return false;
            if (o is string s) { value = s; return true; }
            if (o is bool b) { value = b ? "true" : "false"; return true; }
            double n;
            if (!TryNumber(o, out n)) return false;
            value = Convert.ToString(o, CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>A colour is stored as {"r","g","b","a"}; a missing "a" counts as 1.</summary>
        public static bool TryGetColor(this Dictionary<string, object> d, string key, out Color value)
        {
            value = default(Color);
            object o;
            if (d == null || key == null || !d.TryGetValue(key, out o)) return false;
            Dictionary<string, object> c = o as Dictionary<string, object>;
            if (c == null) return false;
            float r, g, b, a;
            c.TryGetFloat("r", out r);
            c.TryGetFloat("g", out g);
            c.TryGetFloat("b", out b);
            if (!c.TryGetFloat("a", out a)) a = 1f;
            value = new Color(r, g, b, a);
            return true;
        }

        /// <summary>A vector is stored as {"x","y","z"}.</summary>
        public static bool TryGetVector3(this Dictionary<string, object> d, string key, out Vector3 value)
        {
            value = default(Vector3);
            object o;
            if (d == null || key == null || !d.TryGetValue(key, out o)) return false;
            Dictionary<string, object> v = o as Dictionary<string, object>;
            if (v == null) return false;
            float x, y, z;
            v.TryGetFloat("x", out x);
            v.TryGetFloat("y", out y);
            v.TryGetFloat("z", out z);
            value = new Vector3(x, y, z);
            return true;
        }

        /// <summary>
        /// Builds a fresh record from d[key] when that value is a field dictionary; else result is null.
        /// The record reads the saved overrides, so PlayerPrefs stays the single source of truth.
        /// </summary>
        public static bool TryGetCustom<TKey, TValue, TCustom>(this Dictionary<TKey, TValue> d, TKey key, out TCustom result) where TCustom : IGDEData, new()
        {
            result = null;
            TValue v;
            if (d == null || key == null || !d.TryGetValue(key, out v)) return false;
            Dictionary<string, object> fields = (object)v as Dictionary<string, object>;
            if (fields == null) return false;
            result = new TCustom();
            result.LoadFromDict(key.ToString(), fields);
            return true;
        }

        /// <summary>A custom reference field holds the referenced item's key; the item is loaded from the game data.</summary>
        public static bool TryGetCustomRef<T>(this Dictionary<string, object> d, string key, out T result) where T : IGDEData, new()
        {
            result = null;
            string itemKey;
            if (!d.TryGetString(key, out itemKey) || string.IsNullOrEmpty(itemKey)) return false;
            return GDEDataManager.DataDictionary.TryGetCustom(itemKey, out result);
        }

        /// <summary>A custom list field holds an array of item keys. The list is never null; unknown keys are skipped.</summary>
        public static bool TryGetCustomList<T>(this Dictionary<string, object> d, string key, out List<T> result) where T : IGDEData, new()
        {
            result = new List<T>();
            object o;
            if (d == null || key == null || !d.TryGetValue(key, out o)) return false;
            List<object> keys = o as List<object>;
            if (keys == null) return false;
            foreach (object k in keys)
            {
                T item;
                if (k is string s && GDEDataManager.DataDictionary.TryGetCustom(s, out item)) result.Add(item);
            }
            return true;
        }

        static bool TryNumber(object o, out double n)
        {
            n = 0;
            switch (o)
            {
                case long l: n = l; return true;
                case double x: n = x; return true;
                case int i: n = i; return true;
                case float f: n = f; return true;
                case string s: return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out n);
                default: return false;
            }
        }
    }
}
