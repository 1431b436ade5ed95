using System.Collections.Generic;
using UnityEngine;
using TypeSafe;

public sealed partial class SRResources
{
	public sealed partial class Skin_6
	{
        /// <summary>
        /// These are the same two fields each group uses: the read-only entry list and the lazily
        /// built recursive cache.
        /// </summary>
        private static IList<IResource> __ts_internal_resources;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// A private constructor keeps the class static-only, like the other groups.
        /// </summary>
        private Skin_6()
        {
        }
		/// <summary>
		/// The static constructor runs once, before the first use of any static member of Skin_6,
		/// so the resource table is already filled when a property or GetContents reads it. If it
		/// throws, the type cannot be used for the rest of the run.
		/// </summary>
		static Skin_6()
		{
			// Every indexed property below casts the item at a fixed position, so each position
			// must keep holding a Resource of the type its property expects. Reordering, inserting
			// or removing an entry shifts the items later in the array, and their getters then
			// return the wrong asset or throw InvalidCastException.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
			new TypeSafe.IResource[] {
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Spotlight", "Skin_6/UnityPlus_Icon_Spotlight"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sunlight", "Skin_6/UnityPlus_Icon_Sunlight"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioemitter", "Skin_6/UnityPlus_Icon_Audioemitter"),
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryLock", "Skin_6/UnityPlusSkinHistoryLock"),
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinHistory1Backup", "Skin_6/UnityPlusSkinHistory1Backup"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioreverb", "Skin_6/UnityPlus_Icon_Audioreverb"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Landscape", "Skin_6/UnityPlus_Icon_Landscape"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Plane", "Skin_6/UnityPlus_Icon_Plane"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Pointlight", "Skin_6/UnityPlus_Icon_Pointlight"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Camera", "Skin_6/UnityPlus_Icon_Camera"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Arealight", "Skin_6/UnityPlus_Icon_Arealight"), 
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Nullobject", "Skin_6/UnityPlus_Icon_Nullobject"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Quad", "Skin_6/UnityPlus_Icon_Quad"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Reflectionprobe", "Skin_6/UnityPlus_Icon_Reflectionprobe"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sprite", "Skin_6/UnityPlus_Icon_Sprite"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sphere", "Skin_6/UnityPlus_Icon_Sphere"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Tree", "Skin_6/UnityPlus_Icon_Tree"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Particlesystem", "Skin_6/UnityPlus_Icon_Particlesystem"),
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryFav", "Skin_6/UnityPlusSkinHistoryFav"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cube", "Skin_6/UnityPlus_Icon_Cube"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cameraviewport", "Skin_6/UnityPlus_Icon_Cameraviewport"),
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinIcons", "Skin_6/UnityPlusSkinIcons"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Lightprobegroup", "Skin_6/UnityPlus_Icon_Lightprobegroup"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Capsule", "Skin_6/UnityPlus_Icon_Capsule"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cylinder", "Skin_6/UnityPlus_Icon_Cylinder")
			}
			);
		}
	
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Spotlight
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Spotlight { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Sunlight
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sunlight { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Audioemitter
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioemitter { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[2]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_6/UnityPlusSkinHistoryLock
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryLock { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[3]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_6/UnityPlusSkinHistory1Backup
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinHistory1Backup { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[4]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Audioreverb
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioreverb { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[5]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Landscape
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Landscape { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Plane
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Plane { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Pointlight
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Pointlight { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[8]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Camera
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Camera { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Arealight
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Arealight { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[10]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Nullobject
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Nullobject { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[11]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Quad
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Quad { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[12]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Reflectionprobe
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Reflectionprobe { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[13]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Sprite
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sprite { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[14]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Sphere
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sphere { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[15]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Tree
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Tree { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[16]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Particlesystem
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Particlesystem { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[17]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_6/UnityPlusSkinHistoryFav
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryFav { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[18]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Cube
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cube { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[19]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Cameraviewport
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cameraviewport { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[20]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_6/UnityPlusSkinIcons
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinIcons { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[21]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Lightprobegroup
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Lightprobegroup { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[22]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Capsule
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Capsule { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[23]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_6/UnityPlus_Icon_Cylinder
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cylinder { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[24]; } }
    

		/// <summary>
		/// Gets this group's child resources should you wish to loop through them.
		/// </summary>
		/// <returns>Resources in this group.</returns>
		public static IList<TypeSafe.IResource> GetContents()
		{
			// This returns the shared read-only wrapper itself, not a copy. Callers see the same
			// 25 entries on every call and cannot add, remove or replace any of them, because the
			// ReadOnlyCollection's IList setters throw NotSupportedException.
			return __ts_internal_resources;
		}

		/// <summary>
		/// Gets this group's (recursive) resources, including children of children (&hellip;), should you wish to loop through them.
		/// </summary>
		/// <returns>Resources in this group.</returns>
		public static IList<TypeSafe.IResource> GetContentsRecursive()
		{
			// The first call fills the cache and later calls return the same list. Nothing here
			// clears the cache, so it is built once per run. Two threads making the first call
			// together could each build a list, and the last assignment would win. Both lists hold
			// the same entries.
			if (__ts_internal_recursiveLookupCache != null)
				return __ts_internal_recursiveLookupCache;

			// The group has no child groups, so the recursive result is a flat copy of its own 25
			// entries. The copy is a mutable List, unlike GetContents.
			List<TypeSafe.IResource> collected = new List<TypeSafe.IResource>();

			collected.AddRange(GetContents());

			// The cached list is the same object every caller receives. If a caller adds to or
			// removes from it, the change shows up in every later GetContentsRecursive call and in
			// every filter or unload that reads it.
			__ts_internal_recursiveLookupCache = collected;
			return __ts_internal_recursiveLookupCache;
		}

		/// <summary>
		/// Gets this group's child resources of the specified type should you wish to loop through them.
		/// </summary>
		/// <typeparam name="TResource">Specified, filtering type.</typeparam>
		/// <returns>Filtered resources.</returns>
		public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{
			// The filter is applied to the group's own entries. For example,
			// GetContents<GUISkin>() returns only the 4 GUISkin entries (HistoryLock,
			// History1Backup, HistoryFav, Icons), and GetContents<Texture2D>() returns the other
			// 21. Each call builds a new list.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}

		/// <summary>
		/// Gets this group's (recursive) resources, including children of children (&hellip;), should you wish to loop through them.
		/// </summary>
		/// <typeparam name="TResource">Specified, filtering type.</typeparam>
		/// <returns>Filtered resources.</returns>
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			// Because there are no child groups, this gives the same entries as
			// GetContents<TResource>(), but it reads them from the cached recursive list.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}

		/// <summary>
		/// Unloads and releases the resources in this group.
		/// </summary>
		public static void UnloadAll ()
		{
			// This unloads only the entries in this group. Other groups keep their own Resource
			// objects for the same names at different paths. For example, Skin_4's
			// UnityPlus_Icon_Cube points at "Skin_4/...", so unloading here does not touch those
			// assets.
			TypeSafeUtil.UnloadAll(GetContents());
		}

		/// <summary>
		/// Unloads and releases the resources and resources of child-groups in this group.
		/// </summary>
		private void UnloadAllRecursive()
		{
			// This is an instance method, but the constructor is private, so an instance can only
			// be made from inside the class.
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
}
