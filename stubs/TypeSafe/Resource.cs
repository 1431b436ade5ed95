// Stand-in for TypeSafe's resource runtime: typed handles on Resources paths, used by the generated SRResources groups.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TypeSafe
{
    public interface IResource
    {
        string name { get; }
        string path { get; }
        void Unload();
    }

    public class Resource<T> : IResource where T : Object
    {
        T loaded;
        public Resource(string name, string path) { this.name = name; this.path = path; }
        public string name { get; }
        public string path { get; }
        public T Load() => loaded = Resources.Load<T>(path);
        public void Unload()
        {
            if (loaded != null) Resources.UnloadAsset(loaded);
            loaded = null;
        }
        public override string ToString() => path;
    }

    public class PrefabResource : Resource<GameObject>
    {
        public PrefabResource(string name, string path) : base(name, path) { }
    }

    public static class TypeSafeUtil
    {
        public static List<Resource<T>> GetResourcesOfType<T>(IList<IResource> list) where T : Object
            => list.OfType<Resource<T>>().ToList();
        public static void UnloadAll(IEnumerable<IResource> list)
        {
            foreach (IResource r in list) r.Unload();
        }
    }
}
