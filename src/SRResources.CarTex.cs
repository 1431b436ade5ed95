/*
 * Lists forty Texture2D resources with paths under CarTex/, five for each of Dinosaur1 to
 * Dinosaur8, each a TypeSafe Resource carrying its name and Resources path. The static constructor
 * fills one read-only list once, and each static property casts the entry at its fixed index, so
 * array position and property index must stay in step. GetContents hands out that list and
 * GetContentsRecursive a List copy of it, built on the first call and cached. The generic and
 * unload methods pass one of these two lists to TypeSafeUtil.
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
    /// Nested in SRResources, so callers reach an entry as SRResources.CarTex.Dinosaur1_01.
    /// </summary>
    public sealed class CarTex
    {
        #region Static Constructor
        /// <summary>
        /// Runs once, before the first use of any static member, so every property and GetContents
        /// call sees the filled list and never a null one.
        /// </summary>
        static CarTex()
        {
            // Entries are in no sorted order, and a property's index is its position here, counted
            // from 0. Removing Dinosaur3_02 at index 4, for example, moves every later entry down
            // one: each later property would then read the next texture, and Dinosaur4_04, still
            // at 39, would overrun the 39-entry list with an ArgumentOutOfRangeException. The
            // ReadOnlyCollection wrapper makes writes through the IList throw
            // NotSupportedException.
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
        /// No instances are made; every member is static.
        /// </summary>
        private CarTex()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Dinosaur2's five textures sit at indices 0, 13, 19, 24 and 26, with suffixes 03, 01, 04,
        /// 02 and 05 in that order.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> Dinosaur2_03
        {
            // The cast throws InvalidCastException if the entry at this index is not a Resource of
            // Texture2D; all forty entries are, so it holds as long as each index stays in range.
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; }
        }
        /// <summary>
        /// Dinosaur3's textures sit at indices 1, 4, 6, 9 and 34, with suffixes 01, 02, 03, 05 and
        /// 04.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> Dinosaur3_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; }
        }
        /// <summary>
        /// Dinosaur4's textures sit at indices 2, 29, 31, 36 and 39, with suffixes 01, 03, 05, 02
        /// and 04.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> Dinosaur4_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[2]; }
        }
        /// <summary>
        /// Dinosaur6's textures sit at indices 3, 20, 21, 33 and 35, with suffixes 01, 04, 02, 03
        /// and 05.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> Dinosaur6_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[3]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur3_02
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[4]; }
        }
        /// <summary>
        /// Dinosaur1's textures sit at indices 5, 25, 27, 28 and 30, with suffixes 04, 02, 01, 05
        /// and 03.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> Dinosaur1_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[5]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur3_03
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; }
        }
        /// <summary>
        /// Dinosaur8's textures sit at indices 7, 11, 17, 23 and 37, with suffixes 01, 04, 05, 02
        /// and 03.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> Dinosaur8_01
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; }
        }
        /// <summary>
        /// Dinosaur5's textures sit at indices 8, 14, 16, 32 and 38, with suffixes 04, 02, 01, 03
        /// and 05.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> Dinosaur5_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[8]; }
        }
        public static Resource<UnityEngine.Texture2D> Dinosaur3_05
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; }
        }
        /// <summary>
        /// Dinosaur7's textures sit at indices 10, 12, 15, 18 and 22, with suffixes 02, 01, 03, 05
        /// and 04.
        /// </summary>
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
        /// <summary>
        /// Index 39 is the last of the forty entries. A texture appended to the array would take
        /// index 40 and is reached only through a property that reads that index.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> Dinosaur4_04
        {
            get { return (Resource<UnityEngine.Texture2D>)__ts_internal_resources[39]; }
        }
        #endregion

        #region Static Fields
        /// <summary>
        /// Null until the first GetContentsRecursive call; after that it holds the List that call
        /// built, for the rest of the run.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Assigned once by the static constructor and read by index in every property.
        /// </summary>
        private static IList<IResource> __ts_internal_resources ;
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the same read-only list on each call, not a copy.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        public static IList<IResource> GetContentsRecursive()
        {
            // After the first call the cached List comes back as it is. It is one plain List
            // shared by all callers, so a change one caller makes shows in later results.
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }
            // CarTex has no nested classes, so the recursive contents are just this class's forty
            // entries, copied once into a List.
            var collected = new List<IResource>();
            collected.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = collected;
            return __ts_internal_recursiveLookupCache;
        }
        /// <summary>
        /// Passes the read-only list and the requested TResource to
        /// TypeSafeUtil.GetResourcesOfType; every entry here is a Texture2D resource.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource: Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        /// <summary>
        /// Works from the cached recursive list, which holds the same entries as GetContents and is
        /// built first if it does not exist yet.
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
            // Passes the forty entries to TypeSafeUtil.UnloadAll. The read-only list itself cannot
            // be changed by that call, so the properties still return the same Resource objects
            // afterwards.
            TypeSafeUtil.UnloadAll(GetContents());
        }
        /// <summary>
        /// Unloads all resources referenced by this class and subclasses.
        /// </summary>
        private void UnloadAllRecursive()
        {
            // Goes over the cached recursive list, which here holds the same forty entries,
            // building it first if no earlier call has done so.
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        #endregion
    }
}
