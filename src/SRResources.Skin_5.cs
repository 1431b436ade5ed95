/*
 * Builds a fixed, read-only catalogue of 26 Unity assets under the Skin_5 resource path, 21
 * textures and five GUI skins, and exposes each one as a typed static property. The static
 * constructor fills one shared list before any member is used. Each property returns the entry at
 * a hard-coded index, cast to its declared Resource type, so the list order and the property
 * indices must stay in step. GetContents hands out that list as is, while GetContentsRecursive
 * copies it once into a cached list. The generic overloads and UnloadAll pass one of those lists
 * to TypeSafeUtil and do no asset work themselves.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using TypeSafe;

public sealed partial class SRResources
{
    public sealed partial class Skin_5
    {
        /// <summary>
        /// Set once by the static constructor to a read-only wrapper over the entry array, so
        /// callers reading it through GetContents cannot add, remove or replace entries. Every
        /// property below reads this list by position.
        /// </summary>
        private static IList<IResource> __ts_internal_resources ;
        /// <summary>
        /// Stays null until the first GetContentsRecursive call, then holds that call's list for
        /// every later call.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Having only a private constructor means no outside code can create an instance, so the
        /// class is used only through its static members.
        /// </summary>
        private Skin_5()
        {
        }
        /// <summary>
        /// C# runs this once, before the first access to any static member, so no property can see
        /// an unfilled list.
        /// </summary>
        static Skin_5()
        {
            // Each Resource gets a short name and a path made of the Skin_5 folder prefix and the
            // same name. Position in this array is the contract with the properties: inserting or
            // reordering an entry shifts every later index. A property would then return the wrong
            // asset, or throw InvalidCastException when its cast meets the other type, for example
            // a texture getter landing on a GUISkin slot.
            __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Particlesystem", "Skin_5/UnityPlus_Icon_Particlesystem"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cube", "Skin_5/UnityPlus_Icon_Cube"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Nullobject", "Skin_5/UnityPlus_Icon_Nullobject"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Tree", "Skin_5/UnityPlus_Icon_Tree"), 
                new Resource<UnityEngine.GUISkin>("UnityPlusSkinShortcuts", "Skin_5/UnityPlusSkinShortcuts"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Arealight", "Skin_5/UnityPlus_Icon_Arealight"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Reflectionprobe", "Skin_5/UnityPlus_Icon_Reflectionprobe"), 
                new Resource<UnityEngine.GUISkin>("UnityPlusSkinIcons", "Skin_5/UnityPlusSkinIcons"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Camera", "Skin_5/UnityPlus_Icon_Camera"), 
                new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryLock", "Skin_5/UnityPlusSkinHistoryLock"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Plane", "Skin_5/UnityPlus_Icon_Plane"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sprite", "Skin_5/UnityPlus_Icon_Sprite"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cameraviewport", "Skin_5/UnityPlus_Icon_Cameraviewport"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Spotlight", "Skin_5/UnityPlus_Icon_Spotlight"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Landscape", "Skin_5/UnityPlus_Icon_Landscape"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Pointlight", "Skin_5/UnityPlus_Icon_Pointlight"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioemitter", "Skin_5/UnityPlus_Icon_Audioemitter"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cylinder", "Skin_5/UnityPlus_Icon_Cylinder"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Lightprobegroup", "Skin_5/UnityPlus_Icon_Lightprobegroup"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioreverb", "Skin_5/UnityPlus_Icon_Audioreverb"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Capsule", "Skin_5/UnityPlus_Icon_Capsule"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Quad", "Skin_5/UnityPlus_Icon_Quad"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sunlight", "Skin_5/UnityPlus_Icon_Sunlight"), 
                new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryFav", "Skin_5/UnityPlusSkinHistoryFav"), 
                new Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sphere", "Skin_5/UnityPlus_Icon_Sphere"), 
                new Resource<UnityEngine.GUISkin>("UnityPlusSkinHistory", "Skin_5/UnityPlusSkinHistory")});
        }
        
        /// <summary>
        /// Each property reads the shared list at a fixed index and casts the entry; nothing is
        /// loaded or cached here, and repeated reads return the same object built in the static
        /// constructor.
        /// </summary>
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Particlesystem
        {
            get
            {
                // Index 0 must be the first entry in the constructor's array, which is the
                // Particlesystem texture.
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[0]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cube
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[1]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Nullobject
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[2]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Tree
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[3]));
            }
        }
        
        /// <summary>
        /// GUI skin entries sit among the textures rather than in a separate block. In the array
        /// they fall at indices 4, 7, 9, 23 and 25, and this one reads index 4.
        /// </summary>
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinShortcuts
        {
            get
            {
                return ((Resource<UnityEngine.GUISkin>)(__ts_internal_resources[4]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Arealight
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[5]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Reflectionprobe
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[6]));
            }
        }
        
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinIcons
        {
            get
            {
                // Worked check: counting from zero in the constructor's array gives Particlesystem
                // 0, Cube 1, Nullobject 2, Tree 3, Shortcuts 4, Arealight 5, Reflectionprobe 6,
                // Icons 7, matching this index.
                return ((Resource<UnityEngine.GUISkin>)(__ts_internal_resources[7]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Camera
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[8]));
            }
        }
        
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryLock
        {
            get
            {
                return ((Resource<UnityEngine.GUISkin>)(__ts_internal_resources[9]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Plane
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[10]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sprite
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[11]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cameraviewport
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[12]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Spotlight
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[13]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Landscape
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[14]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Pointlight
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[15]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioemitter
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[16]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cylinder
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[17]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Lightprobegroup
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[18]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioreverb
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[19]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Capsule
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[20]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Quad
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[21]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sunlight
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[22]));
            }
        }
        
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryFav
        {
            get
            {
                return ((Resource<UnityEngine.GUISkin>)(__ts_internal_resources[23]));
            }
        }
        
        public static Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sphere
        {
            get
            {
                return ((Resource<UnityEngine.Texture2D>)(__ts_internal_resources[24]));
            }
        }
        
        public static Resource<UnityEngine.GUISkin> UnityPlusSkinHistory
        {
            get
            {
                // Index 25 is the last of the 26 entries, so any entry added to the array needs
                // index 26 or a renumbering of the properties after it.
                return ((Resource<UnityEngine.GUISkin>)(__ts_internal_resources[25]));
            }
        }
        
        /// <summary>
        /// Returns the shared read-only list itself, not a copy, so two calls give back the same
        /// object.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        
        /// <summary>
        /// This group has no child groups, so the recursive result holds the same 26 entries in the
        /// same order as GetContents. It differs only in being a separate, mutable List that is
        /// built once and then reused.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            // After the first call the cached list is returned at once, without rebuilding.
            if ((__ts_internal_recursiveLookupCache != null))
            {
                return __ts_internal_recursiveLookupCache;
            }
            // A new List is filled from the read-only list, so the cache holds references to the
            // same Resource objects as the properties.
            List<IResource> collected = new List<IResource>();
            collected.AddRange(GetContents());
            // The cache is stored before returning, so every later call takes the early return
            // above.
            __ts_internal_recursiveLookupCache = collected;
            return __ts_internal_recursiveLookupCache;
        }
        
        /// <summary>
        /// Gives TypeSafeUtil the full 26-entry list with the requested type and returns the List
        /// it produces. Each call gets that method's result anew; nothing is cached here.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        
        /// <summary>
        /// Same as the non-recursive overload, but starts from the cached recursive list, which
        /// here holds the same entries.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        
        /// <summary>
        /// Covers only this group's own list; the unload work is done inside
        /// TypeSafeUtil.UnloadAll.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        /// <summary>
        /// Starts from the recursive list, which for this group has the same 26 entries that
        /// UnloadAll uses.
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }    }
}
