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
        private static IList<IResource> __ts_internal_resources ;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        private Skin_2()
        {
        }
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
        /// <summary>
        /// These properties read indices 20 to 25 of this class's own resource list, not the list
        /// of Skin_1 or CarTex. Each index must point at an entry whose generic type matches the
        /// cast, or the read throws InvalidCastException. The list must hold at least 26 entries,
        /// or the read throws ArgumentOutOfRangeException.
        /// </summary>
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryFav
        {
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
        /// <summary>
        /// This returns the class's own resource list, not a copy.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// The list is built once from GetContents and cached. The same List instance is returned
        /// to every caller afterwards, so changes made to it persist.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }
            var internalResourceList = new List<IResource>();
            internalResourceList.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = internalResourceList;
            return __ts_internal_recursiveLookupCache;
        }
        /// <summary>
        /// Each call returns a new filtered list, so the result can be changed without affecting
        /// the class.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource: Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Unloads all resources referenced by this class.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        /// <summary>
        /// Unloads all resources referenced by this class and subclasses.
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }
    public sealed class CarTex
    {
        #region Static Constructor
        /// <summary>
        /// The runtime runs this static constructor before the first access to any static member of
        /// CarTex. The list therefore exists before any property or GetContents call reads it. If
        /// an entry's constructor throws, every later use of CarTex throws
        /// TypeInitializationException.
        /// </summary>
        static CarTex()
        {
            // The position of each entry in this array is its index, and every property below
            // reads a fixed index. Reordering, inserting or removing an entry without renumbering
            // the properties makes a property return a different texture. All entries here are
            // Texture2D, so the cast still succeeds and nothing fails at run time. The array holds
            // 40 entries, indices 0 to 39, and its order is neither alphabetical nor numeric.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new[]
             {
                 new Resource<UnityEngine.Texture2D>("Dinosaur2_03","CarTex/Dinosaur2_03"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur3_01","CarTex/Dinosaur3_01"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur4_01","CarTex/Dinosaur4_01"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur6_01","CarTex/Dinosaur6_01"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur3_02","CarTex/Dinosaur3_02"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur1_04","CarTex/Dinosaur1_04"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur3_03","CarTex/Dinosaur3_03"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur8_01","CarTex/Dinosaur8_01"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur5_04","CarTex/Dinosaur5_04"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur3_05","CarTex/Dinosaur3_05"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur7_02","CarTex/Dinosaur7_02"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur8_04","CarTex/Dinosaur8_04"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur7_01","CarTex/Dinosaur7_01"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur2_01","CarTex/Dinosaur2_01"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur5_02","CarTex/Dinosaur5_02"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur7_03","CarTex/Dinosaur7_03"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur5_01","CarTex/Dinosaur5_01"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur8_05","CarTex/Dinosaur8_05"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur7_05","CarTex/Dinosaur7_05"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur2_04","CarTex/Dinosaur2_04"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur6_04","CarTex/Dinosaur6_04"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur6_02","CarTex/Dinosaur6_02"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur7_04","CarTex/Dinosaur7_04"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur8_02","CarTex/Dinosaur8_02"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur2_02","CarTex/Dinosaur2_02"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur1_02","CarTex/Dinosaur1_02"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur2_05","CarTex/Dinosaur2_05"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur1_01","CarTex/Dinosaur1_01"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur1_05","CarTex/Dinosaur1_05"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur4_03","CarTex/Dinosaur4_03"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur1_03","CarTex/Dinosaur1_03"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur4_05","CarTex/Dinosaur4_05"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur5_03","CarTex/Dinosaur5_03"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur6_03","CarTex/Dinosaur6_03"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur3_04","CarTex/Dinosaur3_04"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur6_05","CarTex/Dinosaur6_05"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur4_02","CarTex/Dinosaur4_02"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur8_03","CarTex/Dinosaur8_03"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur5_05","CarTex/Dinosaur5_05"),
                 new Resource<UnityEngine.Texture2D>("Dinosaur4_04","CarTex/Dinosaur4_04"),
             });
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The constructor is private, so CarTex is never instantiated and all access goes through
        /// its static members.
        /// </summary>
        private CarTex()
        {
        }
        #endregion

        #region Properties
        public static Resource<UnityEngine.Texture2D> Dinosaur2_03
        {
            // Index 0 is the first array entry, Dinosaur2_03, not Dinosaur1_01.
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur3_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur4_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[2]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur6_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[3]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur3_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[4]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur1_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[5]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur3_03
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur8_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur5_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[8]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur3_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur7_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[10]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur8_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[11]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur7_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[12]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur2_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[13]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur5_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[14]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur7_03
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[15]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur5_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[16]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur8_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[17]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur7_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[18]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur2_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[19]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur6_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[20]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur6_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[21]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur7_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[22]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur8_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[23]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur2_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[24]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur1_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[25]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur2_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[26]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur1_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[27]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur1_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[28]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur4_03
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[29]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur1_03
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[30]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur4_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[31]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur5_03
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[32]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur6_03
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[33]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur3_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[34]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur6_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[35]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur4_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[36]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur8_03
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[37]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur5_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[38]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur4_04
        {
            // This is the last slot, 39. A new texture appended to the array takes index 40.
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[39]; }
        }
        #endregion

        #region Static Fields
        /// <summary>
        /// This stays null until the first GetContentsRecursive call fills it.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// The static constructor assigns this once, and no member here assigns it again.
        /// </summary>
        private static IList<IResource> __ts_internal_resources ;
        #endregion

        #region Public Methods
        /// <summary>
        /// This returns the shared ReadOnlyCollection itself, not a copy. Calling Add, Remove or
        /// the indexer setter on it through IList throws NotSupportedException.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// The first call copies the flat list into a new List and caches it, and every later call
        /// returns that same instance. CarTex declares no nested classes, so the recursive result
        /// holds the same 40 entries, in the same order, as GetContents. The cached object is a
        /// mutable List shared by all callers, so an Add or Remove by one caller shows up in every
        /// later result.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }
            var internalResourceList = new List<IResource>();
            internalResourceList.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = internalResourceList;
            return __ts_internal_recursiveLookupCache;
        }
        /// <summary>
        /// Object here is UnityEngine.Object because of the using alias at the top. TResource must
        /// therefore be a Unity asset type such as Texture2D or GUISkin. Each call builds a new
        /// List, so callers may change it freely. A type with no matching entries, for example
        /// GUISkin on CarTex, gives an empty list.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource: Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        /// <summary>
        /// This filters the cached recursive list, but the filtered result is still a new List on
        /// each call.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Unloads all resources referenced by this class.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        /// <summary>
        /// Unloads all resources referenced by this class and subclasses.
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        #endregion
    }
    public sealed class Skin_1
    {
        /// <summary>
        /// The static constructor below sets this, and the properties read it by fixed index.
        /// </summary>
        private static IList<IResource> __ts_internal_resources ;
        /// <summary>
        /// This stays null until GetContentsRecursive first runs.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// The constructor is private, so the class is used only through its static members.
        /// </summary>
        private Skin_1()
        {
        }
        /// <summary>
        /// The runtime runs this before the first static member access, so the properties below
        /// never see a null list.
        /// </summary>
        static Skin_1()
        {
            // This list mixes Texture2D and GUISkin entries, and each property casts its fixed
            // slot to one of those two types. If a GUISkin slot and a Texture2D slot trade places,
            // the property for either one throws InvalidCastException on first read. If two
            // entries of the same type trade places, each property silently returns the other
            // asset. The array holds 26 entries, indices 0 to 25.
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
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; }
        }
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sprite
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; }
        }
        /// <summary>
        /// The name matches the one in Skin_2, but this reads slot 2 of this class's list, at path
        /// Skin_1/UnityPlusSkinHistoryFav.
        /// </summary>
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryFav
        {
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
        /// <summary>
        /// This is the last slot, 25. Anything appended to the array gets index 26 and needs a new
        /// property.
        /// </summary>
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinIcons
        {
            get { return (Resource<UnityEngine.GUISkin>)__ts_internal_resources[25]; }
        }
        /// <summary>
        /// This is the same read-only instance on every call, so writing through the IList
        /// interface throws NotSupportedException.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// The first call builds the list and later calls reuse it. With no nested classes here it
        /// matches GetContents entry for entry. It is a shared, mutable List, unlike the read-only
        /// collection GetContents returns.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }
            var internalResourceList = new List<IResource>();
            internalResourceList.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = internalResourceList;
            return __ts_internal_recursiveLookupCache;
        }
        /// <summary>
        /// Each call filters the entries again into a new list. For example, Texture2D yields the
        /// 21 icon textures and GUISkin yields the 5 skins.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource: Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Unloads all resources referenced by this class.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        /// <summary>
        /// Unloads all resources referenced by this class and subclasses.
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }
    public sealed partial class Skin_5
    {
        private static IList<IResource> __ts_internal_resources ;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        private Skin_5()
        {
        }
    }
}
