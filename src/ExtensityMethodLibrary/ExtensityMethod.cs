using System.Collections.Generic;
using UnityEngine;

namespace ExtensityMethodLibrary
{
    /// <summary>List and object helpers used by the game and its editor commands.</summary>
    public static class ExtensityMethod
    {
        /// <summary>Removes the null (or destroyed) entries.</summary>
        public static void ClearNullItem<T>(ref List<T> list) where T : Object
        {
            list.RemoveAll(item => item == null);
        }

        /// <summary>Destroys each entry's GameObject at once, then empties the list.</summary>
        public static void ClearListItemGameObject<T>(ref List<T> list) where T : Component
        {
            foreach (T item in list)
            {
                if (item != null)
                {
                    DestroyObject(item.gameObject);
                }
            }
            list.Clear();
        }

        /// <summary>Destroys the object at once (editor commands run it outside play).</summary>
        public static void DestroyObject(this Object obj)
        {
            Object.DestroyImmediate(obj);
        }

        /// <summary>The components below root whose type is named typeName.</summary>
        public static List<Component> GetComponentsInChildren(GameObject root, string typeName, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            foreach (Component component in root.GetComponentsInChildren<Component>(includeInactive))
            {
                if (component.GetType().Name == typeName)
                {
                    found.Add(component);
                }
            }
            return found;
        }
    }
}
