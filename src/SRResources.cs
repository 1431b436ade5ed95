/*
 * Declares typed accessors for resource groups: one physics-material class and three audio classes
 * nested under DefaultPrefabsForFirstInit, plus custom_prefabs for ten prefabs. Each class follows
 * the same pattern. A static constructor fills a read-only list, each property casts one fixed
 * slot of it, and GetContents returns that list. GetContentsRecursive copies the list into a List
 * on its first call and then keeps returning that copy. The getter indices must stay in step with
 * the order of the constructor arrays.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;
using Object = UnityEngine.Object;

public sealed partial class SRResources {
    #region Types
    public sealed partial class DefaultPrefabsForFirstInit {
        public sealed partial class DefaultPhysicsMaterials {
            /// <summary>
            /// Eight entries, filled by the static constructor before any static member of
            /// DefaultPhysicsMaterials is first used.
            /// </summary>
            static IList<IResource> __ts_internal_resources;

            public static Resource<PhysicMaterial> RCCAsphaltPhysics_1 {
                // Index 2 is RCCAsphaltPhysics_1, not RCCAsphaltPhysics, which sits at index 6.
                // Mixing up the two indices swaps the material returned.
                get { return (Resource<PhysicMaterial>)__ts_internal_resources[2]; } 
            }

            public static Resource<PhysicMaterial> RCCTerrainPhysics {
                get { return (Resource<PhysicMaterial>)__ts_internal_resources[3]; } 
            }

            public static Resource<PhysicMaterial> New_Physic_Material {
                // Index 4 is the asset whose name contains spaces, New Physic Material. The
                // property name replaces each space with an underscore.
                get { return (Resource<PhysicMaterial>)__ts_internal_resources[4]; } 
            }

            public static Resource<PhysicMaterial> RCCSandPhysics {
                get { return (Resource<PhysicMaterial>)__ts_internal_resources[5]; } 
            }

            public static Resource<PhysicMaterial> RCCAsphaltPhysics {
                get { return (Resource<PhysicMaterial>)__ts_internal_resources[6]; } 
            }

            public static Resource<PhysicMaterial> RCCGrassPhysics {
                // Index 7 is the last slot. RCCGrassPhysics_1 at index 0 has a similar name but is
                // a different entry, with no getter.
                get { return (Resource<PhysicMaterial>)__ts_internal_resources[7]; } 
            }

            /// <summary>
            /// Null until the first GetContentsRecursive call, then the List that every later call
            /// returns.
            /// </summary>
            static IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// The private constructor leaves only the static members usable from outside.
            /// </summary>
            DefaultPhysicsMaterials() {}

            static DefaultPhysicsMaterials() {
                // Slots 0 and 1 have no getter; slots 2 to 7 are read by the getters above.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { 
                    new Resource<PhysicMaterial>("RCCGrassPhysics_1", "DefaultPrefabsForFirstInit/DefaultPhysicsMaterials/RCCGrassPhysics_1"), 
                    new Resource<PhysicMaterial>("RCCSandPhysics_1", "DefaultPrefabsForFirstInit/DefaultPhysicsMaterials/RCCSandPhysics_1"), 
                    new Resource<PhysicMaterial>("RCCAsphaltPhysics_1", "DefaultPrefabsForFirstInit/DefaultPhysicsMaterials/RCCAsphaltPhysics_1"), 
                    new Resource<PhysicMaterial>("RCCTerrainPhysics", "DefaultPrefabsForFirstInit/DefaultPhysicsMaterials/RCCTerrainPhysics"), 
                    new Resource<PhysicMaterial>("New Physic Material", "DefaultPrefabsForFirstInit/DefaultPhysicsMaterials/New Physic Material"), 
                    new Resource<PhysicMaterial>("RCCSandPhysics", "DefaultPrefabsForFirstInit/DefaultPhysicsMaterials/RCCSandPhysics"), 
                    new Resource<PhysicMaterial>("RCCAsphaltPhysics", "DefaultPrefabsForFirstInit/DefaultPhysicsMaterials/RCCAsphaltPhysics"), 
                    new Resource<PhysicMaterial>("RCCGrassPhysics", "DefaultPrefabsForFirstInit/DefaultPhysicsMaterials/RCCGrassPhysics") });
            }

            /// <summary>
            /// Returns all eight entries, including slots 0 and 1. Those two are reachable only
            /// through this list or the methods built on it.
            /// </summary>
            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Copies GetContents into a new List on the first call. The shown members of this
            /// class include no nested resource classes, so the copy matches GetContents in content
            /// and order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var collected = new List<IResource>();
                collected.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = collected;
                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns the List that TypeSafeUtil.GetResourcesOfType produces from the direct list
            /// for TResource.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes all eight entries to TypeSafeUtil.UnloadAll, so the two slots without getters
            /// are included.
            /// </summary>
            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>
            /// Does the same as UnloadAll but over the cached recursive copy, which here has the
            /// same entries.
            /// </summary>
            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        public sealed class DefaultMiscSounds {
            /// <summary>
            /// Five AudioClip entries. Getter indices 0 to 4 follow the array order exactly.
            /// </summary>
            static IList<IResource> __ts_internal_resources;

            public static Resource<AudioClip> DefaultBrake {
                get { return (Resource<AudioClip>)__ts_internal_resources[0]; } 
            }

            public static Resource<AudioClip> DefaultSkidAsphalt {
                get { return (Resource<AudioClip>)__ts_internal_resources[1]; } 
            }

            public static Resource<AudioClip> DefaultWind {
                get { return (Resource<AudioClip>)__ts_internal_resources[2]; } 
            }

            public static Resource<AudioClip> DefaultSkidSand {
                get { return (Resource<AudioClip>)__ts_internal_resources[3]; } 
            }

            public static Resource<AudioClip> DefaultSkidGrass {
                get { return (Resource<AudioClip>)__ts_internal_resources[4]; } 
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;

            DefaultMiscSounds() {}

            static DefaultMiscSounds() {
                // Each path is DefaultPrefabsForFirstInit/DefaultMiscSounds/ followed by the
                // entry's name. The getters above depend on this order.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { 
                    new Resource<AudioClip>("DefaultBrake", "DefaultPrefabsForFirstInit/DefaultMiscSounds/DefaultBrake"), 
                    new Resource<AudioClip>("DefaultSkidAsphalt", "DefaultPrefabsForFirstInit/DefaultMiscSounds/DefaultSkidAsphalt"), 
                    new Resource<AudioClip>("DefaultWind", "DefaultPrefabsForFirstInit/DefaultMiscSounds/DefaultWind"), 
                    new Resource<AudioClip>("DefaultSkidSand", "DefaultPrefabsForFirstInit/DefaultMiscSounds/DefaultSkidSand"), 
                    new Resource<AudioClip>("DefaultSkidGrass", "DefaultPrefabsForFirstInit/DefaultMiscSounds/DefaultSkidGrass") });
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// This class has no nested classes, so the cached copy equals GetContents in content
            /// and order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var collected = new List<IResource>();
                collected.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = collected;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Unloads the five direct entries through TypeSafeUtil.
            /// </summary>
            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        public sealed class DefaultGearSounds {
            /// <summary>
            /// The array order is not numeric: slot 0 is DefaultGearShifting4 and slot 4 is
            /// DefaultGearShifting1. A gear number therefore cannot be used as an index into
            /// GetContents.
            /// </summary>
            static IList<IResource> __ts_internal_resources;

            public static Resource<AudioClip> DefaultGearShifting4 {
                get { return (Resource<AudioClip>)__ts_internal_resources[0]; } 
            }

            public static Resource<AudioClip> DefaultGearShifting2 {
                get { return (Resource<AudioClip>)__ts_internal_resources[1]; } 
            }

            public static Resource<AudioClip> DefaultGearShifting3 {
                get { return (Resource<AudioClip>)__ts_internal_resources[2]; } 
            }

            public static Resource<AudioClip> DefaultGearShifting6 {
                get { return (Resource<AudioClip>)__ts_internal_resources[3]; } 
            }

            /// <summary>
            /// Gear 1 is read from index 4, so any reordering of the constructor array must update
            /// this index too.
            /// </summary>
            public static Resource<AudioClip> DefaultGearShifting1 {
                get { return (Resource<AudioClip>)__ts_internal_resources[4]; } 
            }

            public static Resource<AudioClip> DefaultGearShifting5 {
                get { return (Resource<AudioClip>)__ts_internal_resources[5]; } 
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;

            DefaultGearSounds() {}

            static DefaultGearSounds() {
                // Keep this order in step with the getters: 4, 2, 3, 6, 1, 5 map to indices 0
                // through 5.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { 
                    new Resource<AudioClip>("DefaultGearShifting4", "DefaultPrefabsForFirstInit/DefaultGearSounds/DefaultGearShifting4"), 
                    new Resource<AudioClip>("DefaultGearShifting2", "DefaultPrefabsForFirstInit/DefaultGearSounds/DefaultGearShifting2"), 
                    new Resource<AudioClip>("DefaultGearShifting3", "DefaultPrefabsForFirstInit/DefaultGearSounds/DefaultGearShifting3"), 
                    new Resource<AudioClip>("DefaultGearShifting6", "DefaultPrefabsForFirstInit/DefaultGearSounds/DefaultGearShifting6"), 
                    new Resource<AudioClip>("DefaultGearShifting1", "DefaultPrefabsForFirstInit/DefaultGearSounds/DefaultGearShifting1"), 
                    new Resource<AudioClip>("DefaultGearShifting5", "DefaultPrefabsForFirstInit/DefaultGearSounds/DefaultGearShifting5") });
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Returns one cached List whose six entries match GetContents in the same non-numeric
            /// order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var collected = new List<IResource>();
                collected.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = collected;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        public sealed class DefaultEngineSounds {
            /// <summary>
            /// Three entries. Index 3 or more on this list throws ArgumentOutOfRangeException.
            /// </summary>
            static IList<IResource> __ts_internal_resources;

            public static Resource<AudioClip> DefaultEngineOn {
                get { return (Resource<AudioClip>)__ts_internal_resources[0]; } 
            }

            public static Resource<AudioClip> DefaultEngineOff {
                get { return (Resource<AudioClip>)__ts_internal_resources[1]; } 
            }

            public static Resource<AudioClip> DefaultEngineStart {
                get { return (Resource<AudioClip>)__ts_internal_resources[2]; } 
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;

            DefaultEngineSounds() {}

            static DefaultEngineSounds() {
                // The order On, Off, Start sets indices 0, 1 and 2 for the getters above.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { 
                    new Resource<AudioClip>("DefaultEngineOn", "DefaultPrefabsForFirstInit/DefaultEngineSounds/DefaultEngineOn"), 
                    new Resource<AudioClip>("DefaultEngineOff", "DefaultPrefabsForFirstInit/DefaultEngineSounds/DefaultEngineOff"), 
                    new Resource<AudioClip>("DefaultEngineStart", "DefaultPrefabsForFirstInit/DefaultEngineSounds/DefaultEngineStart") });
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Caches a List copy of the three entries on the first call.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var collected = new List<IResource>();
                collected.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = collected;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes the three direct entries to TypeSafeUtil.UnloadAll.
            /// </summary>
            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

    }

    public sealed class custom_prefabs {
        /// <summary>
        /// Holds PrefabResource entries, and the getters cast each slot to PrefabResource. An entry
        /// of another type would make the cast throw InvalidCastException.
        /// </summary>
        static IList<IResource> __ts_internal_resources;

        public static PrefabResource bridge_01_2_lane_exit_1_lane {
            get { return (PrefabResource)__ts_internal_resources[0]; } 
        }

        /// <summary>
        /// Slot 1 is the asset named crosswalk 2 prefab and slot 2 is crosswalk 1 prefab, so the
        /// numbers in the names run opposite to the indices. Spaces in the names become underscores
        /// in the properties.
        /// </summary>
        public static PrefabResource crosswalk_2_prefab {
            get { return (PrefabResource)__ts_internal_resources[1]; } 
        }

        public static PrefabResource crosswalk_1_prefab {
            get { return (PrefabResource)__ts_internal_resources[2]; } 
        }

        public static PrefabResource single_lane_sidewalk_switch_prefab {
            get { return (PrefabResource)__ts_internal_resources[3]; } 
        }

        public static PrefabResource custom_t_crossing_prefab {
            get { return (PrefabResource)__ts_internal_resources[4]; } 
        }

        public static PrefabResource bridge_01_2_lane_entrance_1_lane {
            get { return (PrefabResource)__ts_internal_resources[5]; } 
        }

        public static PrefabResource custom_roundabout_prefab {
            get { return (PrefabResource)__ts_internal_resources[6]; } 
        }

        public static PrefabResource halfpipe {
            get { return (PrefabResource)__ts_internal_resources[7]; } 
        }

        /// <summary>
        /// Index 8 is Train Crossing Single Lane. This property keeps the capital letters of the
        /// asset name and replaces the spaces with underscores.
        /// </summary>
        public static PrefabResource Train_Crossing_Single_Lane {
            get { return (PrefabResource)__ts_internal_resources[8]; } 
        }

        public static PrefabResource single_lane_dirt_crossing_prefab {
            get { return (PrefabResource)__ts_internal_resources[9]; } 
        }

        /// <summary>
        /// Null until GetContentsRecursive first runs, then it holds the cached List of all ten
        /// prefabs.
        /// </summary>
        static IList<IResource> __ts_internal_recursiveLookupCache;

        custom_prefabs() {}

        static custom_prefabs() {
            // Each path is the prefix custom prefabs/, a folder name containing a space, followed
            // by the entry's name. This order must match the getter indices 0 to 9.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { 
                new PrefabResource("bridge_01_2_lane_exit_1_lane", "custom prefabs/bridge_01_2_lane_exit_1_lane"), 
                new PrefabResource("crosswalk 2 prefab", "custom prefabs/crosswalk 2 prefab"), 
                new PrefabResource("crosswalk 1 prefab", "custom prefabs/crosswalk 1 prefab"), 
                new PrefabResource("single lane sidewalk switch prefab", "custom prefabs/single lane sidewalk switch prefab"), 
                new PrefabResource("custom t crossing prefab", "custom prefabs/custom t crossing prefab"), 
                new PrefabResource("bridge_01_2_lane_entrance_1_lane", "custom prefabs/bridge_01_2_lane_entrance_1_lane"), 
                new PrefabResource("custom roundabout prefab", "custom prefabs/custom roundabout prefab"), 
                new PrefabResource("halfpipe", "custom prefabs/halfpipe"), 
                new PrefabResource("Train Crossing Single Lane", "custom prefabs/Train Crossing Single Lane"), 
                new PrefabResource("single lane dirt crossing prefab", "custom prefabs/single lane dirt crossing prefab") });
        }

        public static IList<IResource> GetContents() {
            return __ts_internal_resources;
        }

        /// <summary>
        /// Copies the ten direct entries into a List once. Later calls return that same instance,
        /// so changes a caller makes to it persist.
        /// </summary>
        public static IList<IResource> GetContentsRecursive() {
            if (__ts_internal_recursiveLookupCache != null) {
                return __ts_internal_recursiveLookupCache;
            }
            var collected = new List<IResource>();
            collected.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = collected;
            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Returns what TypeSafeUtil.GetResourcesOfType produces for TResource from the
        /// PrefabResource entries.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        /// <summary>
        /// Passes the ten direct entries to TypeSafeUtil.UnloadAll.
        /// </summary>
        public static void UnloadAll() {
            TypeSafeUtil.UnloadAll(GetContents());
        }

        /// <summary>
        /// Runs TypeSafeUtil.UnloadAll over the cached recursive List, which here holds the same
        /// ten entries.
        /// </summary>
        void UnloadAllRecursive() {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }
    #endregion
}
