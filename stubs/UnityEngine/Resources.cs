// Stand-in for Unity's Resources and TextAsset. Load finds (1) an asset the host registered for the path,
// (2) a data file under the output's Resources/ folder, (3) else a blank placeholder of the requested type
// named after the path (the game's art is not in the repository).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        [NonSerialized] readonly byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text => Encoding.UTF8.GetString(data);
        public byte[] bytes => data;
        public override string ToString() => text;
    }

    public static class Resources
    {
        static readonly string[] dataExtensions = { ".json", ".txt", ".bytes", ".xml", ".csv", ".yaml" };
        internal static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            Object asset = Engine.FindAsset(path);
            if (asset != null)
            {
                if (type.IsInstanceOfType(asset)) return asset;
                if (asset is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            }
            if ((type == typeof(Object) || type == typeof(TextAsset)) && DataFile(path) is string file)
                return Placeholder(path, typeof(TextAsset), () => new TextAsset(File.ReadAllBytes(file)));
            // A path with no registered asset and no data file gets a blank placeholder, cached
            // per path and type, where Unity's Resources.Load returns null.
            return Placeholder(path, type, null);
        }

        public static T[] LoadAll<T>(string path) where T : Object => LoadAll(path, typeof(T)).Cast<T>().ToArray();
        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        public static Object[] LoadAll(string path, Type type)
            => Engine.AssetsUnder(path).Select(p => Load(p, type)).Where(o => o != null && type.IsInstanceOfType(o)).ToArray();

        /// <summary>
        /// Frees nothing and returns an operation already marked complete, whereas Unity unloads
        /// unreferenced assets over later frames.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Complete(); return op; }
        /// <summary>
        /// Does nothing in this stub, while Unity unloads the asset from memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        static string DataFile(string path)
        {
            string basePath = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            return dataExtensions.Select(e => basePath + e).FirstOrDefault(File.Exists);
        }

        static Object Placeholder(string path, Type type, Func<Object> make)
        {
            if (placeholders.TryGetValue((path, type), out Object cached) && cached) return cached;
            Object made = make?.Invoke() ?? Blank(type);
            if (made == null) return null;
            made.name = Path.GetFileName(path);
            if (made is Component c) c.gameObject.name = made.name;
            return placeholders[(path, type)] = made;
        }

        static Object Blank(Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject)) return Engine.Prefab("");
            if (typeof(Component).IsAssignableFrom(type)) return Engine.Prefab("").AddComponent(type);
            if (type.IsAbstract) return null;
            try { return (Object)Activator.CreateInstance(type, true); }
            catch (MissingMethodException) { return null; }
        }
    }
}
