/*
 * Exposes eight prefab entries under the ShowBus path as static properties, all backed by one
 * read-only list that the static constructor fills before any member is first used. Each property
 * returns the list item at a fixed index. The contents methods hand out that list or a one-time
 * copy of it. The generic and unload methods pass one of those two lists on to TypeSafeUtil.
 */
using System.Collections.Generic;
using TypeSafe;
using UnityEngine;
using UnityEngine.UI;

public sealed partial class SRResources {
  public sealed class ShowBus {
    private static IList<IResource> __ts_internal_resources;
    private static IList<IResource> __ts_internal_recursiveLookupCache;

    /// <summary>
    /// Indexes follow the constructor's array order, not the number in the name: Dinosaur1 is item
    /// 3 because it is the fourth entry, while Dinosaur7 is item 0.
    /// </summary>
    public static PrefabResource Dinosaur7 { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
    public static PrefabResource Dinosaur3 { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
    public static PrefabResource Dinosaur2 { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[2]; } }
    public static PrefabResource Dinosaur1 { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[3]; } }
    public static PrefabResource Dinosaur6 { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[4]; } }
    public static PrefabResource Dinosaur5 { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[5]; } }
    public static PrefabResource Dinosaur4 { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[6]; } }
    public static PrefabResource Dinosaur8 { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[7]; } }

    private ShowBus() {
    }

    static ShowBus() {
      // Reordering or removing entries here shifts the indexes the properties read, and a property
      // whose index goes past the last item throws ArgumentOutOfRangeException.
      __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
              new PrefabResource("Dinosaur7","ShowBus/Dinosaur7"),
              new PrefabResource("Dinosaur3","ShowBus/Dinosaur3"),
              new PrefabResource("Dinosaur2","ShowBus/Dinosaur2"),
              new PrefabResource("Dinosaur1","ShowBus/Dinosaur1"),
              new PrefabResource("Dinosaur6","ShowBus/Dinosaur6"),
              new PrefabResource("Dinosaur5","ShowBus/Dinosaur5"),
              new PrefabResource("Dinosaur4","ShowBus/Dinosaur4"),
              new PrefabResource("Dinosaur8","ShowBus/Dinosaur8")});
    }

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    public static IList<IResource> GetContentsRecursive() {
      // The copy is built once, on the first call. Later calls return that same List instance,
      // which holds the eight direct items in the same order.
      if (__ts_internal_recursiveLookupCache is null) {
        var collected = new List<IResource>();
        collected.AddRange(GetContents());
        __ts_internal_recursiveLookupCache = collected;
      }
      return __ts_internal_recursiveLookupCache;
    }

    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }
}
