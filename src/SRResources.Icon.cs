/*
 * Lists eighteen Texture2D resources with paths under Icon/, each a TypeSafe Resource carrying its
 * name and Resources path. The static constructor builds one read-only list, and each static
 * property casts the entry at its fixed index, so the array order and the indices in the
 * properties must stay matched. GetContents returns that list and GetContentsRecursive a List copy
 * made on the first call and cached. The generic and unload methods hand one of the two to
 * TypeSafeUtil.
 */
using System.Collections.Generic;
using TypeSafe;
using UnityEngine;
using UnityEngine.UI;

public sealed partial class SRResources {
  public sealed class Icon {
    /// <summary>
    /// Filled once by the static constructor; all eighteen properties index into it, from car at 0
    /// to house at 17.
    /// </summary>
    private static IList<IResource> __ts_internal_resources;
    /// <summary>
    /// Stays null until GetContentsRecursive first runs.
    /// </summary>
    private static IList<IResource> __ts_internal_recursiveLookupCache;

    /// <summary>
    /// Each cast throws InvalidCastException if the entry at its index is not a Resource of
    /// Texture2D, and an index past 17 throws ArgumentOutOfRangeException.
    /// </summary>
    public static Resource<UnityEngine.Texture2D> car { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; } }
    /// <summary>
    /// Dinosaur1 to Dinosaur8 sit at indices 13, 5, 12, 15, 3, 1, 11 and 7, following the array's
    /// order rather than their numbers.
    /// </summary>
    public static Resource<UnityEngine.Texture2D> Dinosaur6 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; } }
    public static Resource<UnityEngine.Texture2D> scene1 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[2]; } }
    public static Resource<UnityEngine.Texture2D> Dinosaur5 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[3]; } }
    public static Resource<UnityEngine.Texture2D> scene2 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[4]; } }
    public static Resource<UnityEngine.Texture2D> Dinosaur2 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[5]; } }
    public static Resource<UnityEngine.Texture2D> dan { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; } }
    public static Resource<UnityEngine.Texture2D> Dinosaur8 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; } }
    public static Resource<UnityEngine.Texture2D> Container { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[8]; } }
    public static Resource<UnityEngine.Texture2D> nangua { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; } }
    public static Resource<UnityEngine.Texture2D> xigua { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[10]; } }
    public static Resource<UnityEngine.Texture2D> Dinosaur7 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[11]; } }
    public static Resource<UnityEngine.Texture2D> Dinosaur3 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[12]; } }
    public static Resource<UnityEngine.Texture2D> Dinosaur1 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[13]; } }
    public static Resource<UnityEngine.Texture2D> Installed { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[14]; } }
    public static Resource<UnityEngine.Texture2D> Dinosaur4 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[15]; } }
    public static Resource<UnityEngine.Texture2D> Water_Tower { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[16]; } }
    public static Resource<UnityEngine.Texture2D> house { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[17]; } }

    /// <summary>
    /// No instances are made; all members are static.
    /// </summary>
    private Icon() {
    }

    /// <summary>
    /// Runs once before any static member is first used, so no property sees a null list.
    /// </summary>
    static Icon() {
      // Inserting an entry anywhere but the end shifts every later index by one. A new icon put at
      // position 0, for example, would make car read Dinosaur6's entry unless each property's
      // index is raised by one.
      __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
              new Resource<UnityEngine.Texture2D>("car","Icon/car"),
              new Resource<UnityEngine.Texture2D>("Dinosaur6","Icon/Dinosaur6"),
              new Resource<UnityEngine.Texture2D>("scene1","Icon/scene1"),
              new Resource<UnityEngine.Texture2D>("Dinosaur5","Icon/Dinosaur5"),
              new Resource<UnityEngine.Texture2D>("scene2","Icon/scene2"),
              new Resource<UnityEngine.Texture2D>("Dinosaur2","Icon/Dinosaur2"),
              new Resource<UnityEngine.Texture2D>("dan","Icon/dan"),
              new Resource<UnityEngine.Texture2D>("Dinosaur8","Icon/Dinosaur8"),
              new Resource<UnityEngine.Texture2D>("Container","Icon/Container"),
              new Resource<UnityEngine.Texture2D>("nangua","Icon/nangua"),
              new Resource<UnityEngine.Texture2D>("xigua","Icon/xigua"),
              new Resource<UnityEngine.Texture2D>("Dinosaur7","Icon/Dinosaur7"),
              new Resource<UnityEngine.Texture2D>("Dinosaur3","Icon/Dinosaur3"),
              new Resource<UnityEngine.Texture2D>("Dinosaur1","Icon/Dinosaur1"),
              new Resource<UnityEngine.Texture2D>("Installed","Icon/Installed"),
              new Resource<UnityEngine.Texture2D>("Dinosaur4","Icon/Dinosaur4"),
              new Resource<UnityEngine.Texture2D>("Water_Tower","Icon/Water_Tower"),
              new Resource<UnityEngine.Texture2D>("house","Icon/house")});
    }

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    public static IList<IResource> GetContentsRecursive() {
      // The List is built on the first call only. Later calls get the same List object back,
      // shared by every caller.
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

    /// <summary>
    /// The list passed to TypeSafeUtil.UnloadAll is read-only, so the properties keep returning the
    /// same Resource objects afterwards.
    /// </summary>
    public static void UnloadAll() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    /// <summary>
    /// Icon has no nested classes, so this covers the same eighteen entries as UnloadAll.
    /// </summary>
    private void UnloadAllRecursive() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }
}
