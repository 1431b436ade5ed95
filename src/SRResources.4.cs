using System.Collections.Generic;
using TypeSafe;
using UnityEngine;
using UnityEngine.UI;

public sealed partial class SRResources {
  /// <summary>
  /// Lookup table for the Skin_3 resource folder. Each property reads a fixed slot of the list
  /// built in the static constructor, so property index and list order must change together.
  /// </summary>
  public sealed class Skin_3 {
    /// <summary>
    /// Set once by the static constructor and wrapped read-only, so callers cannot add, remove or
    /// reorder entries behind the index-based properties.
    /// </summary>
    private static IList<IResource> __ts_internal_resources;
    /// <summary>
    /// Stays null until GetContentsRecursive is first called. After that it holds the same List
    /// instance for the life of the domain.
    /// </summary>
    private static IList<IResource> __ts_internal_recursiveLookupCache;

    /// <summary>
    /// The cast assumes slot 0 was created as Resource&lt;Texture2D&gt;. If the constructor order
    /// and these indexes drift apart, the getter throws InvalidCastException or returns the wrong
    /// asset.
    /// </summary>
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioreverb { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; } }
    /// <summary>
    /// Slot 1 is a GUISkin, not a texture. The slot types are mixed, so reordering the constructor
    /// list breaks the casts, not just the names.
    /// </summary>
    public static Resource<UnityEngine.GUISkin> UnityPlusSkinIcons { get { return (global::TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[1]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sprite { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[2]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Plane { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[3]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Landscape { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[4]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cube { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[5]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sunlight { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Particlesystem { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Camera { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[8]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Capsule { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Nullobject { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[10]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Lightprobegroup { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[11]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Arealight { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[12]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Tree { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[13]; } }
    public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryFav { get { return (global::TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[14]; } }
    public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryLock { get { return (global::TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[15]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cylinder { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[16]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Pointlight { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[17]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Spotlight { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[18]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioemitter { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[19]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Reflectionprobe { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[20]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sphere { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[21]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cameraviewport { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[22]; } }
    public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistory { get { return (global::TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[23]; } }
    public static Resource<UnityEngine.GUISkin> UnityPlusSkinShortcuts { get { return (global::TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[24]; } }
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Quad { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[25]; } }

    /// <summary>
    /// Private so the class acts only as a static namespace for its resources.
    /// </summary>
    private Skin_3() {
    }

    /// <summary>
    /// Entry order here defines the indexes used by the properties above. For example,
    /// UnityPlus_Icon_Quad is the 26th entry, so its getter reads index 25. Paths are relative to a
    /// Resources folder and carry no file extension.
    /// </summary>
    static Skin_3() {
      __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioreverb","Skin_3/UnityPlus_Icon_Audioreverb"),
              new Resource<UnityEngine.GUISkin>("UnityPlusSkinIcons","Skin_3/UnityPlusSkinIcons"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sprite","Skin_3/UnityPlus_Icon_Sprite"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Plane","Skin_3/UnityPlus_Icon_Plane"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Landscape","Skin_3/UnityPlus_Icon_Landscape"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cube","Skin_3/UnityPlus_Icon_Cube"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sunlight","Skin_3/UnityPlus_Icon_Sunlight"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Particlesystem","Skin_3/UnityPlus_Icon_Particlesystem"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Camera","Skin_3/UnityPlus_Icon_Camera"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Capsule","Skin_3/UnityPlus_Icon_Capsule"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Nullobject","Skin_3/UnityPlus_Icon_Nullobject"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Lightprobegroup","Skin_3/UnityPlus_Icon_Lightprobegroup"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Arealight","Skin_3/UnityPlus_Icon_Arealight"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Tree","Skin_3/UnityPlus_Icon_Tree"),
              new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryFav","Skin_3/UnityPlusSkinHistoryFav"),
              new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryLock","Skin_3/UnityPlusSkinHistoryLock"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cylinder","Skin_3/UnityPlus_Icon_Cylinder"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Pointlight","Skin_3/UnityPlus_Icon_Pointlight"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Spotlight","Skin_3/UnityPlus_Icon_Spotlight"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioemitter","Skin_3/UnityPlus_Icon_Audioemitter"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Reflectionprobe","Skin_3/UnityPlus_Icon_Reflectionprobe"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sphere","Skin_3/UnityPlus_Icon_Sphere"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cameraviewport","Skin_3/UnityPlus_Icon_Cameraviewport"),
              new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistory","Skin_3/UnityPlusSkinHistory"),
              new Resource<UnityEngine.GUISkin>("UnityPlusSkinShortcuts","Skin_3/UnityPlusSkinShortcuts"),
              new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Quad","Skin_3/UnityPlus_Icon_Quad")});
    }

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    /// <summary>
    /// This folder has no subfolders, so the cached list holds the same 26 entries as GetContents,
    /// but as a separate mutable List. The null check is not locked, so two threads on first call
    /// may each build a list. Both lists are equivalent and the last write wins.
    /// </summary>
    public static IList<IResource> GetContentsRecursive() {
      if (__ts_internal_recursiveLookupCache is null) {
        var recursiveLookupCache = new List<IResource>();
        recursiveLookupCache.AddRange(GetContents());
        __ts_internal_recursiveLookupCache = recursiveLookupCache;
      }
      return __ts_internal_recursiveLookupCache;
    }

    /// <summary>
    /// Builds a new filtered list on every call. For example, requesting GUISkin here yields the
    /// five skin entries and skips the textures.
    /// </summary>
    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    /// <summary>
    /// Acts only on this folder's own entries. With no subfolders here, this covers the same set as
    /// the recursive list.
    /// </summary>
    public static void UnloadAll() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Prefab table for the ShowBus folder. The Dinosaur names also appear in Icon, but there they
  /// are textures at different paths. The two classes keep their names apart only by class.
  /// </summary>
  public sealed class ShowBus {
    private static IList<IResource> __ts_internal_resources;
    private static IList<IResource> __ts_internal_recursiveLookupCache;

    /// <summary>
    /// Slot 0 holds Dinosaur7, not Dinosaur1. The indexes follow constructor order, not the numbers
    /// in the names.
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

    /// <summary>
    /// Eight prefabs. Their order here fixes the slot each Dinosaur property reads, so reordering
    /// these entries silently rebinds the names.
    /// </summary>
    static ShowBus() {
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

    /// <summary>
    /// Leaf folder: the cache holds a copy of GetContents, built lazily and without locking, like
    /// the other groups.
    /// </summary>
    public static IList<IResource> GetContentsRecursive() {
      if (__ts_internal_recursiveLookupCache is null) {
        var recursiveLookupCache = new List<IResource>();
        recursiveLookupCache.AddRange(GetContents());
        __ts_internal_recursiveLookupCache = recursiveLookupCache;
      }
      return __ts_internal_recursiveLookupCache;
    }

    /// <summary>
    /// Prefab entries are PrefabResource rather than Resource&lt;T&gt; as constructed. What this
    /// filter returns for a given type argument depends on TypeSafeUtil.GetResourcesOfType.
    /// </summary>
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

  /// <summary>
  /// Texture table for the Icon folder. All 18 entries are Texture2D, so here index order affects
  /// only which name maps to which file, not the casts.
  /// </summary>
  public sealed class Icon {
    private static IList<IResource> __ts_internal_resources;
    private static IList<IResource> __ts_internal_recursiveLookupCache;

    public static Resource<UnityEngine.Texture2D> car { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; } }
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

    private Icon() {
    }

    /// <summary>
    /// The names include lowercase entries alongside capitalised ones. Each property name matches
    /// its path segment exactly, and the path is what addresses the asset, so case must stay as
    /// listed.
    /// </summary>
    static Icon() {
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

    /// <summary>
    /// Leaf folder: the cached list always holds the same 18 entries as GetContents.
    /// </summary>
    public static IList<IResource> GetContentsRecursive() {
      if (__ts_internal_recursiveLookupCache is null) {
        var recursiveLookupCache = new List<IResource>();
        recursiveLookupCache.AddRange(GetContents());
        __ts_internal_recursiveLookupCache = recursiveLookupCache;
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

  public sealed partial class uteForEditor {
    /// <summary>
    /// Outer table for uteForEditor. Its own slots are separate from those of the nested uteImgs
    /// table, which has its own static fields.
    /// </summary>
    private static IList<IResource> __ts_internal_resources;
    private static IList<IResource> __ts_internal_recursiveLookupCache;

    public sealed partial class uteImgs {
      /// <summary>
      /// The nested class has its own static constructor, so these fields fill only when uteImgs is
      /// first touched, not when uteForEditor is.
      /// </summary>
      private static IList<IResource> __ts_internal_resources;
      private static IList<IResource> __ts_internal_recursiveLookupCache;

      /// <summary>
      /// The only named accessor in this group. It reads slot 0, which the constructor below fills
      /// with t5.
      /// </summary>
      public static Resource<UnityEngine.Texture2D> t5 { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; } }

      private uteImgs() {
      }

      static uteImgs() {
        // Holds six textures in non-numeric order. Only t5 has a property; the others are
        // reachable only through the outer class's recursive listing.
        __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
                new Resource<UnityEngine.Texture2D>("t5","uteForEditor/uteImgs/t5"),
                new Resource<UnityEngine.Texture2D>("t1","uteForEditor/uteImgs/t1"),
                new Resource<UnityEngine.Texture2D>("t0","uteForEditor/uteImgs/t0"),
                new Resource<UnityEngine.Texture2D>("t4","uteForEditor/uteImgs/t4"),
                new Resource<UnityEngine.Texture2D>("t2","uteForEditor/uteImgs/t2"),
                new Resource<UnityEngine.Texture2D>("t3","uteForEditor/uteImgs/t3")});
      }
    }

    /// <summary>
    /// Index layout mixes TextAsset, PrefabResource, Material and GUISkin. Each getter's cast type
    /// must match what the constructor builds in that slot.
    /// </summary>
    public static Resource<UnityEngine.TextAsset> uteMyPatterns { get { return (global::TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[0]; } }
    public static PrefabResource uteLayer { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
    public static Resource<UnityEngine.TextAsset> uteMyMaps { get { return (global::TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[2]; } }
    public static Resource<UnityEngine.Material> uteTcDummyMat { get { return (global::TypeSafe.Resource<UnityEngine.Material>)__ts_internal_resources[3]; } }
    public static Resource<UnityEngine.TextAsset> uteCategoryInfo { get { return (global::TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[4]; } }
    public static Resource<UnityEngine.TextAsset> utePrievs { get { return (global::TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[5]; } }
    public static PrefabResource uteMapLight { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[6]; } }
    public static Resource<UnityEngine.TextAsset> uteGUIDID { get { return (global::TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[7]; } }
    public static Resource<UnityEngine.TextAsset> uteTileConnections { get { return (global::TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[8]; } }
    public static PrefabResource uteTcDummy { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[9]; } }
    public static Resource<UnityEngine.TextAsset> uteSettings { get { return (global::TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[10]; } }
    public static PrefabResource uteMapBounder { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[11]; } }
    public static PrefabResource uteHELPERS { get { return (global::TypeSafe.PrefabResource)__ts_internal_resources[12]; } }
    /// <summary>
    /// The property name carries a leading underscore, but its path ends in uteUI. Loading goes by
    /// the path, so renaming the property does not move the asset.
    /// </summary>
    public static Resource<UnityEngine.GUISkin> _uteUI { get { return (global::TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[13]; } }

    private uteForEditor() {
    }

    /// <summary>
    /// Fourteen entries. The order fixes the indexes 0–13 used by the properties above.
    /// </summary>
    static uteForEditor() {
      __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
              new Resource<UnityEngine.TextAsset>("uteMyPatterns","uteForEditor/uteMyPatterns"),
              new PrefabResource("uteLayer","uteForEditor/uteLayer"),
              new Resource<UnityEngine.TextAsset>("uteMyMaps","uteForEditor/uteMyMaps"),
              new Resource<UnityEngine.Material>("uteTcDummyMat","uteForEditor/uteTcDummyMat"),
              new Resource<UnityEngine.TextAsset>("uteCategoryInfo","uteForEditor/uteCategoryInfo"),
              new Resource<UnityEngine.TextAsset>("utePrievs","uteForEditor/utePrievs"),
              new PrefabResource("uteMapLight","uteForEditor/uteMapLight"),
              new Resource<UnityEngine.TextAsset>("uteGUIDID","uteForEditor/uteGUIDID"),
              new Resource<UnityEngine.TextAsset>("uteTileConnections","uteForEditor/uteTileConnections"),
              new PrefabResource("uteTcDummy","uteForEditor/uteTcDummy"),
              new Resource<UnityEngine.TextAsset>("uteSettings","uteForEditor/uteSettings"),
              new PrefabResource("uteMapBounder","uteForEditor/uteMapBounder"),
              new PrefabResource("uteHELPERS","uteForEditor/uteHELPERS"),
              new Resource<UnityEngine.GUISkin>("_uteUI","uteForEditor/uteUI")});
    }

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    /// <summary>
    /// The only group with children. The cache is filled in order: own entries first, then uteImgs,
    /// then uteUI. Touching those classes here runs their static constructors. Later calls return
    /// the cached list without re-reading the children.
    /// </summary>
    public static IList<IResource> GetContentsRecursive() {
      if (__ts_internal_recursiveLookupCache is null) {
        var recursiveLookupCache = new List<IResource>();
        recursiveLookupCache.AddRange(GetContents());
        // Pulls in the uteImgs textures, including those without a named property.
        recursiveLookupCache.AddRange(uteImgs.GetContentsRecursive());
        recursiveLookupCache.AddRange(uteUI.GetContentsRecursive());
        __ts_internal_recursiveLookupCache = recursiveLookupCache;
      }
      return __ts_internal_recursiveLookupCache;
    }

    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    /// <summary>
    /// Filters the combined list, so results can include child-folder assets.
    /// GetContents&lt;TResource&gt; filters only this folder's fourteen entries.
    /// </summary>
    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    /// <summary>
    /// Unloads only the fourteen entries of this folder. Assets in uteImgs and uteUI are not
    /// included.
    /// </summary>
    public static void UnloadAll() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }
}
