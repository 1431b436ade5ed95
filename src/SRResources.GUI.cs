/*
 * Exposes fourteen Texture2D resources as static properties, each casting one fixed slot of a
 * single read-only list that the static constructor builds. The getters, GetContents and
 * GetContentsRecursive all read from that list, so each getter's index must match the position of
 * its entry in the constructor's array. GetContentsRecursive copies the list into a List on its
 * first call and returns that cached copy on every later call. The generic overloads and UnloadAll
 * pass either list to TypeSafeUtil.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;
using Object = UnityEngine.Object;

public sealed partial class SRResources {
    public sealed class GUI {
        /// <summary>
        /// C# runs the static constructor before any static member here is first used, so the
        /// getters find this list already filled.
        /// </summary>
        static IList<IResource> __ts_internal_resources;

        public static Resource<Texture2D> camera64x64dark {
            // Slot 0 holds the entry named camera-64x64-dark, and the property name drops the
            // hyphens. If the constructor array is reordered without changing these indices, the
            // getters return the wrong texture. An index of 14 or more would throw
            // ArgumentOutOfRangeException from the ReadOnlyCollection.
            get { return (Resource<Texture2D>)__ts_internal_resources[0]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_UV_ShowTexture_On {
            get { return (Resource<Texture2D>)__ts_internal_resources[1]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_UV_ShowTexture_Off {
            get { return (Resource<Texture2D>)__ts_internal_resources[2]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_UV_Manip_Off {
            get { return (Resource<Texture2D>)__ts_internal_resources[3]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_Mode_VertexOff_SmallPro {
            get { return (Resource<Texture2D>)__ts_internal_resources[4]; } 
        }

        public static Resource<Texture2D> GenericIcons_16px_Eye_Off {
            get { return (Resource<Texture2D>)__ts_internal_resources[5]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_Mode_FaceOff_SmallPro {
            get { return (Resource<Texture2D>)__ts_internal_resources[6]; } 
        }

        public static Resource<Texture2D> camera64x64 {
            get { return (Resource<Texture2D>)__ts_internal_resources[7]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_Mode_EdgeOff_Small {
            get { return (Resource<Texture2D>)__ts_internal_resources[8]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_Mode_VertexOff_Small {
            get { return (Resource<Texture2D>)__ts_internal_resources[9]; } 
        }

        public static Resource<Texture2D> GenericIcons_16px_Eye_On {
            get { return (Resource<Texture2D>)__ts_internal_resources[10]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_UV_Manip_On {
            get { return (Resource<Texture2D>)__ts_internal_resources[11]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_Mode_EdgeOff_SmallPro {
            get { return (Resource<Texture2D>)__ts_internal_resources[12]; } 
        }

        public static Resource<Texture2D> ProBuilderGUI_Mode_FaceOff_Small {
            get { return (Resource<Texture2D>)__ts_internal_resources[13]; } 
        }

        /// <summary>
        /// Stays null until GetContentsRecursive first runs, then holds the List that later calls
        /// return.
        /// </summary>
        static IList<IResource> __ts_internal_recursiveLookupCache;

        /// <summary>
        /// The private constructor stops code outside the class from creating instances, so only
        /// the static members are usable.
        /// </summary>
        GUI() {}

        static GUI() {
            // The array order fixes which slots the getters read. Through IList, the
            // ReadOnlyCollection wrapper rejects Add, Remove and indexer writes.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { 
                new Resource<Texture2D>("camera-64x64-dark", "GUI/camera-64x64-dark"), 
                new Resource<Texture2D>("ProBuilderGUI_UV_ShowTexture_On", "GUI/ProBuilderGUI_UV_ShowTexture_On"), 
                new Resource<Texture2D>("ProBuilderGUI_UV_ShowTexture_Off", "GUI/ProBuilderGUI_UV_ShowTexture_Off"), 
                new Resource<Texture2D>("ProBuilderGUI_UV_Manip_Off", "GUI/ProBuilderGUI_UV_Manip_Off"), 
                new Resource<Texture2D>("ProBuilderGUI_Mode_Vertex-Off_Small-Pro", "GUI/ProBuilderGUI_Mode_Vertex-Off_Small-Pro"), 
                new Resource<Texture2D>("GenericIcons_16px_Eye_Off", "GUI/GenericIcons_16px_Eye_Off"), 
                new Resource<Texture2D>("ProBuilderGUI_Mode_Face-Off_Small-Pro", "GUI/ProBuilderGUI_Mode_Face-Off_Small-Pro"), 
                new Resource<Texture2D>("camera-64x64", "GUI/camera-64x64"), 
                new Resource<Texture2D>("ProBuilderGUI_Mode_Edge-Off_Small", "GUI/ProBuilderGUI_Mode_Edge-Off_Small"), 
                new Resource<Texture2D>("ProBuilderGUI_Mode_Vertex-Off_Small", "GUI/ProBuilderGUI_Mode_Vertex-Off_Small"), 
                new Resource<Texture2D>("GenericIcons_16px_Eye_On", "GUI/GenericIcons_16px_Eye_On"), 
                new Resource<Texture2D>("ProBuilderGUI_UV_Manip_On", "GUI/ProBuilderGUI_UV_Manip_On"), 
                new Resource<Texture2D>("ProBuilderGUI_Mode_Edge-Off_Small-Pro", "GUI/ProBuilderGUI_Mode_Edge-Off_Small-Pro"), 
                new Resource<Texture2D>("ProBuilderGUI_Mode_Face-Off_Small", "GUI/ProBuilderGUI_Mode_Face-Off_Small") });
        }

        public static IList<IResource> GetContents() {
            return __ts_internal_resources;
        }

        /// <summary>
        /// Builds the List once and caches it. This class has no nested resource classes, so the
        /// result holds the same fourteen entries in the same order as GetContents. The cached List
        /// is returned by reference, so changes made by a caller show up in later calls.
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
        /// Hands the direct list to TypeSafeUtil.GetResourcesOfType and returns its result. Every
        /// entry here is a Resource&lt;Texture2D&gt;.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        /// <summary>
        /// Passes the direct list to TypeSafeUtil.UnloadAll, not the cached recursive copy.
        /// </summary>
        public static void UnloadAll() {
            TypeSafeUtil.UnloadAll(GetContents());
        }

        void UnloadAllRecursive() {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }
}
