// The stand-in's serializer rules: default values for serialized fields and Instantiate's copy (parts of Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static partial class Engine
    {
        internal static class Serialize
        {
            const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            static readonly Assembly stubs = typeof(Object).Assembly;
            static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();

            // Unity serializes public fields and [SerializeField] ones; the stubs' own classes keep all
            // their state except what is marked [NonSerialized].
            static FieldInfo[] Fields(Type type)
            {
                if (cache.TryGetValue(type, out FieldInfo[] f)) return f;
                var list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo fi in t.GetFields(Declared))
                    {
                        if (fi.IsInitOnly || fi.IsLiteral || fi.IsNotSerialized) continue;
                        if (fi.DeclaringType.Assembly == stubs || fi.IsPublic || fi.IsDefined(typeof(SerializeField), false)) list.Add(fi);
                    }
                return cache[type] = list.ToArray();
            }

            static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
            static bool IsSerializableClass(Type t)
                => t.IsClass && !t.IsAbstract && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t)
                   && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly;

            /// <summary>Null lists, arrays, strings and [Serializable] class fields get the empty value Unity's serializer makes.</summary>
            internal static void FillDefaults(object obj, int depth = 0)
            {
                // Nested [Serializable] values get defaults only down to this depth in this stub,
                // while Unity's serializer goes down to its depth limit of ten.
                if (depth > 6) return;
                foreach (FieldInfo f in Fields(obj.GetType()))
                {
                    if (f.GetValue(obj) != null) continue;
                    Type t = f.FieldType;
                    if (t == typeof(string)) f.SetValue(obj, "");
                    else if (t.IsArray && t.GetArrayRank() == 1) f.SetValue(obj, Array.CreateInstance(t.GetElementType(), 0));
                    else if (IsList(t)) f.SetValue(obj, Activator.CreateInstance(t));
                    else if (IsSerializableClass(t))
                    {
                        object value = New(t);
                        FillDefaults(value, depth + 1);
                        f.SetValue(obj, value);
                    }
                }
            }

            static object New(Type t) => t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);

            /// <summary>Copies serialized fields from src to dst, pointing references inside the cloned hierarchy at the clones.</summary>
            internal static void Copy(object src, object dst, Dictionary<Object, Object> map, int depth = 0)
            {
                foreach (FieldInfo f in Fields(src.GetType()))
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
            }

            static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
            {
                switch (v)
                {
                    case null: return null;
                    case Object o: return map.TryGetValue(o, out Object mapped) ? mapped : o;
                    case string _: return v;
                    case Array a when a.Rank == 1:
                        Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                        for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map, depth), i);
                        return copy;
                }
                Type t = v.GetType();
                if (IsList(t))
                {
                    var list = (IList)Activator.CreateInstance(t);
                    foreach (object item in (IList)v) list.Add(CopyValue(item, map, depth));
                    return list;
                }
                // Nested values are deep-copied only below this depth, and deeper ones keep the
                // source's reference; Unity's serializer copies down to its limit of ten levels.
                if (depth < 6 && (IsSerializableClass(t) || (t.IsClass && t.Assembly == stubs && !typeof(Delegate).IsAssignableFrom(t))))
                {
                    object copy = New(t);
                    Copy(v, copy, map, depth + 1);
                    return copy;
                }
                return v;
            }
        }

        // --- Instantiate ---
        internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // An object that is neither a GameObject nor a Component gets a shallow memberwise
                // copy here, so any lists or arrays it holds are shared with the original; Unity
                // copies such objects through its serializer.
                var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, map);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map.ToArray())
                if (pair.Key is Component c) Serialize.Copy(c, pair.Value, map);
            foreach (var pair in map)
                if (pair.Value is Component c) Serialize.FillDefaults(c);
            Transform t = clone.transform;
            if (parent != null)
            {
                parent.children.Add(t);
                t.parentTransform = parent;
                if (worldSpace && position == null) { t.position = source.transform.position; t.rotation = source.transform.rotation; }
            }
            if (position != null) t.position = position.Value;
            if (rotation != null) t.rotation = rotation.Value;
            if (clone.activeInHierarchy) ActiveChanged(clone, true);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer, isStatic = source.isStatic };
            go.activeSelfFlag = source.activeSelfFlag;
            if (go.transform.GetType() != source.transform.GetType()) go.AddComponent(source.transform.GetType());
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                if (c is Behaviour b) ((Behaviour)copy).SetEnabledQuiet(b.enabled);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childClone = CloneTree(child.gameObject, map);
                childClone.transform.parentTransform = go.transform;
                go.transform.children.Add(childClone.transform);
            }
            return go;
        }
    }
}
