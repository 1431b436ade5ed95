/*
 * Gives typed access to 26 Resource entries under the Skin_3 path, 21 of Texture2D and 5 of
 * GUISkin, each with its own getter. The static constructor fills a read-only list once. Each
 * getter casts the entry at a fixed slot, so the slot numbers in the getters and the order of the
 * array must stay in step. The list functions return that list or build and cache a copy for
 * recursive lookup. They can also hand either list to TypeSafeUtil helpers for filtering by type
 * or for unloading.
 */
using System.Collections.Generic;
using TypeSafe;
using UnityEngine;
using UnityEngine.UI;

public sealed partial class SRResources {
  /// <summary>
  /// Declared sealed and not partial, so all its members must live in this one declaration, while
  /// the enclosing SRResources stays partial.
  /// </summary>
  public sealed class Skin_3 {
    /// <summary>
    /// Assigned only in the static constructor. Every getter and GetContents read this same
    /// instance.
    /// </summary>
    private static IList<IResource> __ts_internal_resources;
    /// <summary>
    /// Stays null until GetContentsRecursive first runs, then keeps the built List. Nothing in this
    /// class clears it.
    /// </summary>
    private static IList<IResource> __ts_internal_recursiveLookupCache;

    /// <summary>
    /// Slot 0 is built as Resource&lt;Texture2D&gt;, so this cast succeeds. A getter whose cast
    /// type differs from the entry at its slot throws InvalidCastException on every read.
    /// </summary>
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioreverb { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; } }
    /// <summary>
    /// Slot 1 is the first GUISkin entry. The GUISkin slots are 1, 14, 15, 23 and 24, and each
    /// getter for those slots casts to Resource&lt;GUISkin&gt;.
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
    /// <summary>
    /// Slots 14 and 15 are adjacent GUISkin entries. Swapping them in the array without swapping
    /// these two getters would hand each name the other's resource, because both have the same type
    /// and the cast still succeeds.
    /// </summary>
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
    /// <summary>
    /// Slot 25 is the last one. The list has 26 entries, so a getter with a higher slot would throw
    /// ArgumentOutOfRangeException from the read-only list.
    /// </summary>
    public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Quad { get { return (global::TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[25]; } }

    /// <summary>
    /// Private, so no instance can be created outside Skin_3; callers use only the static members.
    /// </summary>
    private Skin_3() {
    }

    /// <summary>
    /// The getters appear above this constructor in the source, but that is harmless: the runtime
    /// runs it before the first static member is used, so no getter reads an unset list.
    /// </summary>
    static Skin_3() {
      // The same names appear in Skin_2 in a different order. For example, UnityPlus_Icon_Cube
      // sits at slot 22 there and at slot 5 here, so a slot number never carries over between
      // groups.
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
      // Returns the shared read-only list, not a copy. Callers cannot add or remove entries
      // through it.
      return __ts_internal_resources;
    }

    public static IList<IResource> GetContentsRecursive() {
      // The list is built only while the cache is unset. Later calls skip straight to the return.
      if (__ts_internal_recursiveLookupCache is null) {
        // Skin_3 has no nested groups, so the copy holds exactly the 26 entries of GetContents, in
        // order. Unlike that list, it is a plain List that can be changed.
        var collected = new List<IResource>();
        collected.AddRange(GetContents());
        __ts_internal_recursiveLookupCache = collected;
      }
      // Every call after the first returns this same List instance, so a change a caller makes to
      // it shows up in later calls. It also shows up in the generic recursive lookup and in the
      // recursive unload.
      return __ts_internal_recursiveLookupCache;
    }

    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
      // Reads only the read-only list, so calling this does not build the recursive cache.
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
      // Reads the cached recursive list, building it first if no earlier call has.
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll() {
      // Passes the read-only list. Since Skin_3 has no nested groups, this covers the same 26
      // entries as the recursive variant.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive() {
      // Passes the cached recursive list, building it on first use, so it reaches the same 26
      // entries as UnloadAll.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }
}
