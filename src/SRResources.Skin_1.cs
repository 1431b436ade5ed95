/*
 * Lists 26 texture and GUI skin resources under the Skin_1 path and exposes each one as a typed
 * static property. The static constructor builds one read-only list before any member is used.
 * Every property reads one fixed index of that list and casts the item to the type placed there.
 * GetContents returns that list, and GetContentsRecursive copies it once into a cached List. The
 * generic overloads and the unload methods pass one of these two lists on to TypeSafeUtil.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;
using Object = UnityEngine.Object;

public sealed partial class SRResources
{
    /// <summary>
    /// Holds only static members, and the private constructor keeps callers from creating
    /// instances.
    /// </summary>
    public sealed class Skin_1
    {
        /// <summary>
        /// Read-only wrapper over the array built in the static constructor, shared by every
        /// property and by GetContents.
        /// </summary>
        private static IList<IResource> __ts_internal_resources ;
        /// <summary>
        /// Stays null until the first GetContentsRecursive call, then keeps the List built there
        /// for all later calls.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        private Skin_1()
        {
        }
        /// <summary>
        /// Runs once, before any static member of the class is first used, so every getter below
        /// sees a filled list.
        /// </summary>
        static Skin_1()
        {
            // Wrapping the array in ReadOnlyCollection means callers of GetContents cannot add,
            // remove or replace items; such calls throw NotSupportedException. The 26 entries mix
            // 21 Texture2D items with 5 GUISkin items, at indexes 2, 10, 16, 17 and 25. Each entry
            // is paired with its name and a path under Skin_1.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
             {
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Tree","Skin_1/UnityPlus_Icon_Tree"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sprite","Skin_1/UnityPlus_Icon_Sprite"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryFav","Skin_1/UnityPlusSkinHistoryFav"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Plane","Skin_1/UnityPlus_Icon_Plane"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioemitter","Skin_1/UnityPlus_Icon_Audioemitter"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cylinder","Skin_1/UnityPlus_Icon_Cylinder"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Pointlight","Skin_1/UnityPlus_Icon_Pointlight"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioreverb","Skin_1/UnityPlus_Icon_Audioreverb"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Spotlight","Skin_1/UnityPlus_Icon_Spotlight"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cameraviewport","Skin_1/UnityPlus_Icon_Cameraviewport"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistory","Skin_1/UnityPlusSkinHistory"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Camera","Skin_1/UnityPlus_Icon_Camera"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Quad","Skin_1/UnityPlus_Icon_Quad"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sunlight","Skin_1/UnityPlus_Icon_Sunlight"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Particlesystem","Skin_1/UnityPlus_Icon_Particlesystem"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sphere","Skin_1/UnityPlus_Icon_Sphere"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryLock","Skin_1/UnityPlusSkinHistoryLock"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinShortcuts","Skin_1/UnityPlusSkinShortcuts"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Reflectionprobe","Skin_1/UnityPlus_Icon_Reflectionprobe"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Arealight","Skin_1/UnityPlus_Icon_Arealight"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Lightprobegroup","Skin_1/UnityPlus_Icon_Lightprobegroup"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Capsule","Skin_1/UnityPlus_Icon_Capsule"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cube","Skin_1/UnityPlus_Icon_Cube"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Nullobject","Skin_1/UnityPlus_Icon_Nullobject"),
                 new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Landscape","Skin_1/UnityPlus_Icon_Landscape"),
                 new Resource<UnityEngine.GUISkin>("UnityPlusSkinIcons","Skin_1/UnityPlusSkinIcons"),
             });
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Tree
        {
            // Each getter reads a fixed index and casts to the type that entry was built with, so
            // both the index and the cast must match this array's order.
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sprite
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; }
        }
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryFav
        {
            // Index 2 is a GUISkin entry, so reading it as Resource<Texture2D> would throw
            // InvalidCastException. Inserting a texture entry before it would shift a Texture2D
            // into index 2 and make this cast fail.
            get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[2]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Plane
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[3]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioemitter
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[4]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cylinder
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[5]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Pointlight
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioreverb
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Spotlight
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[8]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cameraviewport
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; }
        }
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistory
        {
            get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[10]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Camera
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[11]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Quad
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[12]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sunlight
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[13]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Particlesystem
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[14]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sphere
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[15]; }
        }
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryLock
        {
            get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[16]; }
        }
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinShortcuts
        {
            get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[17]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Reflectionprobe
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[18]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Arealight
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[19]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Lightprobegroup
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[20]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Capsule
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[21]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cube
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[22]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Nullobject
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[23]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Landscape
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[24]; }
        }
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinIcons
        {
            // This is the last entry, at index 25, so the array must hold all 26 items; a shorter
            // array makes this getter throw ArgumentOutOfRangeException.
            get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[25]; }
        }
        /// <summary>
        /// Returns the shared read-only list itself rather than a copy, so every caller sees the
        /// same instance.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// Holds only the items from GetContents, copied into a new List on the first call, so its
        /// contents and order match the 26 direct entries.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }
            var collected = new List<IResource>();
            collected.AddRange(GetContents());
            // Storing the list in the field before returning is what lets later calls skip the
            // copy. Because the same List is returned each time, a change made to it by one caller
            // is seen by every later caller.
            __ts_internal_recursiveLookupCache = collected;
            return __ts_internal_recursiveLookupCache;
        }
        public static List<Resource<TResource>> GetContents<TResource>() where TResource: Object
        {
            // Hands the direct read-only list to TypeSafeUtil.GetResourcesOfType and returns the
            // List that call gives back.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: Object
        {
            // Works like the direct overload but passes the cached list from GetContentsRecursive,
            // which builds that cache first if it does not exist yet.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Unloads all resources referenced by this class.
        /// </summary>
        public static void UnloadAll()
        {
            // Passes the direct read-only list to TypeSafeUtil.UnloadAll. This class keeps no
            // record of that call, so the getters go on returning the same entries afterward.
            TypeSafeUtil.UnloadAll(GetContents());
        }
        /// <summary>
        /// Unloads all resources referenced by this class and subclasses.
        /// </summary>
        private void UnloadAllRecursive()
        {
            // Goes through GetContentsRecursive, so a first call here also creates the cached
            // copy.
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }
}
