/*
 * Gives typed access to 26 Resource entries under the Skin_2 path. The static constructor builds
 * one read-only list of them, in a fixed order. Each getter casts the entry at a fixed slot, so
 * the slot numbers in the getters must match the order of the array. The list functions return
 * that list or a lazily built copy of it, or pass either one to TypeSafeUtil helpers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// TypeSafe generated class for holding references to resources in your project.
/// </summary>
public sealed partial class SRResources
{
    public sealed partial class Skin_2
    {
        /// <summary>
        /// Set once by the static constructor to a ReadOnlyCollection. Writes through IList throw
        /// NotSupportedException, so the slot each getter reads cannot shift at run time.
        /// </summary>
        private static IList<IResource> __ts_internal_resources ;
        /// <summary>
        /// Null until the first GetContentsRecursive call fills it. Nothing in this class resets
        /// it.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Private, so no instance can be made from outside the class; every member callers reach
        /// is static.
        /// </summary>
        private Skin_2()
        {
        }
        /// <summary>
        /// Runs once, before any static member of Skin_2 is first used, so the getters and the list
        /// functions never see the list unset.
        /// </summary>
        static Skin_2()
        {
            // 26 entries (21 Texture2D, 5 GUISkin); only slots 20 to 25 have getters.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
             {
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Tree","Skin_2/UnityPlus_Icon_Tree"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sprite","Skin_2/UnityPlus_Icon_Sprite"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Plane","Skin_2/UnityPlus_Icon_Plane"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioemitter","Skin_2/UnityPlus_Icon_Audioemitter"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cylinder","Skin_2/UnityPlus_Icon_Cylinder"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Pointlight","Skin_2/UnityPlus_Icon_Pointlight"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioreverb","Skin_2/UnityPlus_Icon_Audioreverb"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cameraviewport","Skin_2/UnityPlus_Icon_Cameraviewport"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistory","Skin_2/UnityPlusSkinHistory"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Camera","Skin_2/UnityPlus_Icon_Camera"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Quad","Skin_2/UnityPlus_Icon_Quad"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sunlight","Skin_2/UnityPlus_Icon_Sunlight"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sphere","Skin_2/UnityPlus_Icon_Sphere"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryLock","Skin_2/UnityPlusSkinHistoryLock"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinShortcuts","Skin_2/UnityPlusSkinShortcuts"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Reflectionprobe","Skin_2/UnityPlus_Icon_Reflectionprobe"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Lightprobegroup","Skin_2/UnityPlus_Icon_Lightprobegroup"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Capsule","Skin_2/UnityPlus_Icon_Capsule"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Nullobject","Skin_2/UnityPlus_Icon_Nullobject"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Landscape","Skin_2/UnityPlus_Icon_Landscape"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryFav","Skin_2/UnityPlusSkinHistoryFav"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Arealight","Skin_2/UnityPlus_Icon_Arealight"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cube","Skin_2/UnityPlus_Icon_Cube"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinIcons","Skin_2/UnityPlusSkinIcons"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Particlesystem","Skin_2/UnityPlus_Icon_Particlesystem"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Spotlight","Skin_2/UnityPlus_Icon_Spotlight"),
             });
        }
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryFav
        {
            // The cast must name the type held at the same slot. Slot 20 is built as
            // Resource<GUISkin>, so this succeeds; if the array order changed and slot 20 held a
            // Texture2D entry, every read would throw InvalidCastException.
            get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[20]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Arealight
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[21]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cube
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[22]; }
        }
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinIcons
        {
            get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[23]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Particlesystem
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[24]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Spotlight
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[25]; }
        }
        public static IList<IResource> GetContents()
        {
            // Returns the shared read-only list itself, not a copy, so every caller sees the same
            // 26 entries in construction order.
            return __ts_internal_resources;
        }
        public static IList<IResource> GetContentsRecursive()
        {
            // A cached list is returned as it is, so any change a caller makes to the returned
            // List shows up in every later call.
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }
            // Skin_2 declares no nested groups, so the collected list holds exactly the entries of
            // GetContents, in the same order.
            var collected = new List<IResource>();
            collected.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = collected;
            return __ts_internal_recursiveLookupCache;
        }
        public static List<Resource<TResource>> GetContents<TResource>() where TResource: Object
        {
            // The list passed in has its GUISkin entries at slots 8, 13, 14, 20 and 23; every
            // other slot holds a Texture2D entry.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: Object
        {
            // Goes through the cached recursive list, so the first call here also builds that
            // cache.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Unloads all resources referenced by this class.
        /// </summary>
        public static void UnloadAll()
        {
            // Acts on the read-only list, which for Skin_2 holds the same entries as the recursive
            // one.
            TypeSafeUtil.UnloadAll(GetContents());
        }
        /// <summary>
        /// Unloads all resources referenced by this class and subclasses.
        /// </summary>
        private void UnloadAllRecursive()
        {
            // Covers the same entries as UnloadAll, taken from the cached copy, which is built on
            // first use.
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }
}
