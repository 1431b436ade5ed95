/*
 * Groups a fixed set of material resources into a static class and four nested static classes.
 * Each class holds a read-only list of Resource<UnityEngine.Material> entries, built once in its
 * static constructor. Named properties return entries by position in that list, so each property
 * is tied to the array order. GetContents returns a class's own entries, while the top-level
 * GetContentsRecursive also pulls in the four nested classes' lists and caches the combined result
 * on first call. The generic overloads and the unload methods all pass one of those two lists on
 * to TypeSafeUtil, so they share the same data and caching.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using TypeSafe;

public sealed partial class SRResources
{
    /// <summary>
    /// Static-only holder: the private constructor keeps outside code from creating instances, and
    /// all state lives in static fields set up by the static constructor. The nested classes roads,
    /// sidewalks, roundabouts and crossings repeat the same shape for their own entries.
    /// </summary>
    public sealed class Materials
    {
        /// <summary>
        /// Own entries only, wrapped in a ReadOnlyCollection so callers cannot add, remove or
        /// replace items through it; every property below reads it by a fixed index.
        /// </summary>
        private static IList<IResource> __ts_internal_resources;
        /// <summary>
        /// Null until the first GetContentsRecursive call, then holds the combined list for all
        /// later calls; nothing in this class clears it.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Private, so no code outside the class can create an instance; members are reached
        /// through the type.
        /// </summary>
        private Materials()
        {
        }
        static Materials()
        {
            // The runtime runs this constructor once, before the first access to any static
            // member, so the properties never see a null list. The array order defines the indices
            // the properties use: InvisibleFace is 0 and UnlitVertexColor is 7, eight entries in
            // all. Each Resource takes a short name first and a path under Materials/ second.
            // Inserting or removing an entry here shifts every later index, so the properties must
            // be renumbered to match.
            __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{new Resource<UnityEngine.Material>("InvisibleFace", "Materials/InvisibleFace"), 
                new Resource<UnityEngine.Material>("Collider", "Materials/Collider"), 
                new Resource<UnityEngine.Material>("NoDraw", "Materials/NoDraw"), 
                new Resource<UnityEngine.Material>("Trigger", "Materials/Trigger"), 
                new Resource<UnityEngine.Material>("surfaceMaterial", "Materials/surfaceMaterial"), 
                new Resource<UnityEngine.Material>("Default_Prototype", "Materials/Default_Prototype"), 
                new Resource<UnityEngine.Material>("markerObject-markerObjectMat", "Materials/markerObject-markerObjectMat"), 
                new Resource<UnityEngine.Material>("UnlitVertexColor", "Materials/UnlitVertexColor")});
        }
        
        public static Resource<UnityEngine.Material> InvisibleFace
        {
            get
            {
                // Casts from IResource back to the typed Resource; index 0 holds the InvisibleFace
                // entry built in the static constructor as a Resource of Material, so the cast
                // matches the element created there.
                return ((Resource<UnityEngine.Material>)(__ts_internal_resources[0]));
            }
        }
        
        public static Resource<UnityEngine.Material> Collider
        {
            get
            {
                return ((Resource<UnityEngine.Material>)(__ts_internal_resources[1]));
            }
        }
        
        public static Resource<UnityEngine.Material> NoDraw
        {
            get
            {
                return ((Resource<UnityEngine.Material>)(__ts_internal_resources[2]));
            }
        }
        
        public static Resource<UnityEngine.Material> Trigger
        {
            get
            {
                return ((Resource<UnityEngine.Material>)(__ts_internal_resources[3]));
            }
        }
        
        public static Resource<UnityEngine.Material> surfaceMaterial
        {
            get
            {
                return ((Resource<UnityEngine.Material>)(__ts_internal_resources[4]));
            }
        }
        
        public static Resource<UnityEngine.Material> Default_Prototype
        {
            get
            {
                return ((Resource<UnityEngine.Material>)(__ts_internal_resources[5]));
            }
        }
        
        /// <summary>
        /// The identifier drops the hyphen from the stored name markerObject-markerObjectMat; the
        /// lookup goes by index 6, not by that name.
        /// </summary>
        public static Resource<UnityEngine.Material> markerObjectmarkerObjectMat
        {
            get
            {
                return ((Resource<UnityEngine.Material>)(__ts_internal_resources[6]));
            }
        }
        
        public static Resource<UnityEngine.Material> UnlitVertexColor
        {
            get
            {
                return ((Resource<UnityEngine.Material>)(__ts_internal_resources[7]));
            }
        }
        
        /// <summary>
        /// Returns the read-only list held in the static field, not a new copy, so every caller
        /// sees the same eight entries; nested classes' entries are not included.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        
        /// <summary>
        /// On the first call, builds a list of this class's entries plus every nested class's
        /// recursive list; afterwards it returns that same cached list.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            // Once the cache is set, this returns immediately, so the nested classes'
            // GetContentsRecursive methods are called only while the cache is still empty.
            if ((__ts_internal_recursiveLookupCache != null))
            {
                return __ts_internal_recursiveLookupCache;
            }
            // Entries go into a new List in a fixed order: own entries, then roads, sidewalks,
            // roundabouts and crossings. With 8, 15, 2, 2 and 2 entries that gives 29: own entries
            // at 0 to 7, roads at 8 to 22, sidewalks at 23 and 24, roundabouts at 25 and 26,
            // crossings at 27 and 28.
            List<IResource> collected = new List<IResource>();
            collected.AddRange(GetContents());
            // Calling a nested class's static method here runs its static constructor first if it
            // has not run yet, so its list is filled before AddRange reads it.
            collected.AddRange(roads.GetContentsRecursive());
            collected.AddRange(sidewalks.GetContentsRecursive());
            collected.AddRange(roundabouts.GetContentsRecursive());
            collected.AddRange(crossings.GetContentsRecursive());
            // Assigned only after all five AddRange calls finish; if any of them throws, the field
            // stays null and the next call starts over.
            __ts_internal_recursiveLookupCache = collected;
            return __ts_internal_recursiveLookupCache;
        }
        
        /// <summary>
        /// Passes the non-recursive list to TypeSafeUtil.GetResourcesOfType with the requested type
        /// argument; the constraint limits TResource to UnityEngine.Object or types derived from
        /// it. Nested classes' entries are not passed.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        
        /// <summary>
        /// Works like the generic GetContents but over the combined 29-entry list, so a first call
        /// here also builds and caches that list.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        
        /// <summary>
        /// Hands only this class's own eight entries to TypeSafeUtil.UnloadAll; entries in the
        /// nested classes are reached only through their own UnloadAll methods.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        /// <summary>
        /// Passes the combined list from GetContentsRecursive to TypeSafeUtil.UnloadAll, covering
        /// this class and all four nested classes; unlike UnloadAll it is an instance method.
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        
        /// <summary>
        /// Holds the fifteen entries under Materials/roads with the same members as the outer
        /// class; it has no nested classes of its own, so its recursive list contains only its own
        /// entries.
        /// </summary>
        public sealed class roads
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            private roads()
            {
            }
            /// <summary>
            /// Fifteen entries, indices 0 to 14; each property below reads the index matching its
            /// position in this array.
            /// </summary>
            static roads()
            {
                __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{new Resource<UnityEngine.Material>("crosswalk 3 road", "Materials/roads/crosswalk 3 road"), 
                    new Resource<UnityEngine.Material>("road material", "Materials/roads/road material"), 
                    new Resource<UnityEngine.Material>("3 lane road", "Materials/roads/3 lane road"), 
                    new Resource<UnityEngine.Material>("train rail", "Materials/roads/train rail"), 
                    new Resource<UnityEngine.Material>("bridge_01_1_laneMat", "Materials/roads/bridge_01_1_laneMat"), 
                    new Resource<UnityEngine.Material>("bridge_01_2_laneMat", "Materials/roads/bridge_01_2_laneMat"), 
                    new Resource<UnityEngine.Material>("single lane sides", "Materials/roads/single lane sides"), 
                    new Resource<UnityEngine.Material>("blue material", "Materials/roads/blue material"), 
                    new Resource<UnityEngine.Material>("road medieval", "Materials/roads/road medieval"), 
                    new Resource<UnityEngine.Material>("dirt material", "Materials/roads/dirt material"), 
                    new Resource<UnityEngine.Material>("2x2 lane road", "Materials/roads/2x2 lane road"), 
                    new Resource<UnityEngine.Material>("road sidewalks", "Materials/roads/road sidewalks"), 
                    new Resource<UnityEngine.Material>("race track material", "Materials/roads/race track material"), 
                    new Resource<UnityEngine.Material>("motorway 2 lanes", "Materials/roads/motorway 2 lanes"), 
                    new Resource<UnityEngine.Material>("single lane", "Materials/roads/single lane")});
            }
            
            public static Resource<UnityEngine.Material> crosswalk_3_road
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[0]));
                }
            }
            
            public static Resource<UnityEngine.Material> road_material
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[1]));
                }
            }
            
            /// <summary>
            /// The stored name is 3 lane road; the identifier has a leading underscore and
            /// underscores in place of spaces, and it reads index 2.
            /// </summary>
            public static Resource<UnityEngine.Material> _3_lane_road
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[2]));
                }
            }
            
            public static Resource<UnityEngine.Material> train_rail
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[3]));
                }
            }
            
            public static Resource<UnityEngine.Material> bridge_01_1_laneMat
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[4]));
                }
            }
            
            public static Resource<UnityEngine.Material> bridge_01_2_laneMat
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[5]));
                }
            }
            
            public static Resource<UnityEngine.Material> single_lane_sides
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[6]));
                }
            }
            
            public static Resource<UnityEngine.Material> blue_material
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[7]));
                }
            }
            
            public static Resource<UnityEngine.Material> road_medieval
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[8]));
                }
            }
            
            public static Resource<UnityEngine.Material> dirt_material
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[9]));
                }
            }
            
            /// <summary>
            /// Index 10 holds the 2x2 lane road entry; like _3_lane_road, the identifier starts
            /// with an underscore.
            /// </summary>
            public static Resource<UnityEngine.Material> _2x2_lane_road
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[10]));
                }
            }
            
            public static Resource<UnityEngine.Material> road_sidewalks
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[11]));
                }
            }
            
            public static Resource<UnityEngine.Material> race_track_material
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[12]));
                }
            }
            
            public static Resource<UnityEngine.Material> motorway_2_lanes
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[13]));
                }
            }
            
            public static Resource<UnityEngine.Material> single_lane
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[14]));
                }
            }
            
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }
            
            /// <summary>
            /// With no nested classes, this only copies the fifteen own entries into a new List and
            /// caches it, so the result holds the same entries in the same order as GetContents.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if ((__ts_internal_recursiveLookupCache != null))
                {
                    return __ts_internal_recursiveLookupCache;
                }
                List<IResource> collected = new List<IResource>();
                collected.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = collected;
                return __ts_internal_recursiveLookupCache;
            }
            
            /// <summary>
            /// Passes the fifteen own entries to TypeSafeUtil.GetResourcesOfType; because the
            /// recursive list here holds the same entries, the recursive overload below receives
            /// the same items.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
            
            /// <summary>
            /// Unloads only the roads entries through TypeSafeUtil; the outer class's UnloadAll
            /// does not call this.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            /// <summary>
            /// Covers the same fifteen entries as UnloadAll, because this class's recursive list
            /// adds nothing beyond its own entries.
            /// </summary>
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
        
        /// <summary>
        /// Two entries under Materials/sidewalks, following the same pattern as roads.
        /// </summary>
        public sealed class sidewalks
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            private sidewalks()
            {
            }
            static sidewalks()
            {
                __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{new Resource<UnityEngine.Material>("sidewalk 1", "Materials/sidewalks/sidewalk 1"), 
                    new Resource<UnityEngine.Material>("sidewalk", "Materials/sidewalks/sidewalk")});
            }
            
            public static Resource<UnityEngine.Material> sidewalk_1
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[0]));
                }
            }
            
            /// <summary>
            /// The property sidewalk matches the stored name sidewalk and reads index 1, after
            /// sidewalk 1 at index 0.
            /// </summary>
            public static Resource<UnityEngine.Material> sidewalk
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[1]));
                }
            }
            
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }
            
            /// <summary>
            /// Caches a List copy of its two entries on the first call; the outer class's
            /// GetContentsRecursive appends these right after the roads entries.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if ((__ts_internal_recursiveLookupCache != null))
                {
                    return __ts_internal_recursiveLookupCache;
                }
                List<IResource> collected = new List<IResource>();
                collected.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = collected;
                return __ts_internal_recursiveLookupCache;
            }
            
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
            
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
        
        /// <summary>
        /// Two entries under Materials/roundabouts; in the outer class's combined list they land at
        /// positions 25 and 26.
        /// </summary>
        public sealed class roundabouts
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            private roundabouts()
            {
            }
            static roundabouts()
            {
                __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{new Resource<UnityEngine.Material>("roundabout 2 lane", "Materials/roundabouts/roundabout 2 lane"), 
                    new Resource<UnityEngine.Material>("roundaboutconnect 1", "Materials/roundabouts/roundaboutconnect 1")});
            }
            
            public static Resource<UnityEngine.Material> roundabout_2_lane
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[0]));
                }
            }
            
            public static Resource<UnityEngine.Material> roundaboutconnect_1
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[1]));
                }
            }
            
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }
            
            /// <summary>
            /// Same lazy caching as the other nested classes: the first call copies the two own
            /// entries into a List, and later calls return that List.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if ((__ts_internal_recursiveLookupCache != null))
                {
                    return __ts_internal_recursiveLookupCache;
                }
                List<IResource> collected = new List<IResource>();
                collected.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = collected;
                return __ts_internal_recursiveLookupCache;
            }
            
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
            
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
        
        /// <summary>
        /// Two entries under Materials/crossings, appended last by the outer GetContentsRecursive,
        /// at positions 27 and 28.
        /// </summary>
        public sealed class crossings
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            private crossings()
            {
            }
            static crossings()
            {
                // road X sidewalks is at index 0 and crossing material at index 1; the two
                // properties below depend on this order.
                __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{new Resource<UnityEngine.Material>("road X sidewalks", "Materials/crossings/road X sidewalks"), 
                    new Resource<UnityEngine.Material>("crossing material", "Materials/crossings/crossing material")});
            }
            
            public static Resource<UnityEngine.Material> road_X_sidewalks
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[0]));
                }
            }
            
            public static Resource<UnityEngine.Material> crossing_material
            {
                get
                {
                    return ((Resource<UnityEngine.Material>)(__ts_internal_resources[1]));
                }
            }
            
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }
            
            /// <summary>
            /// The first call builds and stores a List of the two own entries; every later call
            /// returns that stored List.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if ((__ts_internal_recursiveLookupCache != null))
                {
                    return __ts_internal_recursiveLookupCache;
                }
                List<IResource> collected = new List<IResource>();
                collected.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = collected;
                return __ts_internal_recursiveLookupCache;
            }
            
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
            
            /// <summary>
            /// Passes only these two entries to TypeSafeUtil.UnloadAll.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            /// <summary>
            /// Covers the same two entries as UnloadAll, since the recursive list here holds
            /// nothing beyond the own entries.
            /// </summary>
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
    }
}
