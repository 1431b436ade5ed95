using System.Collections.Generic;
using UnityEngine;
using TypeSafe;

public sealed partial class SRResources
{
	/// <summary>
	/// This group holds one entry more than Skin_6, 26 in all. It adds UnityPlusSkinHistory and
	/// UnityPlusSkinShortcuts, lacks UnityPlusSkinHistory1Backup, and orders its entries
	/// differently. Indices therefore do not match across groups, and a property name must never be
	/// mapped to a fixed number shared between them.
	/// </summary>
	public sealed class Skin_4
	{
		/// <summary>
		/// This stays null until the static constructor assigns it. Every property getter indexes
		/// it directly.
		/// </summary>
		static IList<TypeSafe.IResource> __ts_internal_resources;
		/// <summary>
		/// This is null until the first GetContentsRecursive call. That null check is the only
		/// signal that the recursive list has not been built yet.
		/// </summary>
		static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
		/// <summary>
		/// The private constructor leaves the class with only static access, so code outside the
		/// class cannot create an instance.
		/// </summary>
		private Skin_4 () {}
		/// <summary>
		/// The static constructor fills the table once, before the first static member access on
		/// Skin_4.
		/// </summary>
		static Skin_4()
		{
			// Positions 0 to 25 are bound to the properties below. For example,
			// UnityPlusSkinShortcuts reads index 22 and UnityPlus_Icon_Spotlight reads index 25.
			// Any edit to this array must keep those indices and types in step with the
			// properties.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
			new TypeSafe.IResource[] {
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinHistory", "Skin_4/UnityPlusSkinHistory"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cube", "Skin_4/UnityPlus_Icon_Cube"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Capsule", "Skin_4/UnityPlus_Icon_Capsule"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sunlight", "Skin_4/UnityPlus_Icon_Sunlight"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Quad", "Skin_4/UnityPlus_Icon_Quad"),
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryLock", "Skin_4/UnityPlusSkinHistoryLock"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Plane", "Skin_4/UnityPlus_Icon_Plane"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Tree", "Skin_4/UnityPlus_Icon_Tree"),
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinHistoryFav", "Skin_4/UnityPlusSkinHistoryFav"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioreverb", "Skin_4/UnityPlus_Icon_Audioreverb"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Nullobject", "Skin_4/UnityPlus_Icon_Nullobject"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sphere", "Skin_4/UnityPlus_Icon_Sphere"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Reflectionprobe", "Skin_4/UnityPlus_Icon_Reflectionprobe"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Pointlight", "Skin_4/UnityPlus_Icon_Pointlight"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Landscape", "Skin_4/UnityPlus_Icon_Landscape"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Lightprobegroup", "Skin_4/UnityPlus_Icon_Lightprobegroup"),
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinIcons", "Skin_4/UnityPlusSkinIcons"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Particlesystem", "Skin_4/UnityPlus_Icon_Particlesystem"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Audioemitter", "Skin_4/UnityPlus_Icon_Audioemitter"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Sprite", "Skin_4/UnityPlus_Icon_Sprite"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Camera", "Skin_4/UnityPlus_Icon_Camera"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Arealight", "Skin_4/UnityPlus_Icon_Arealight"), 
				new TypeSafe.Resource<UnityEngine.GUISkin>("UnityPlusSkinShortcuts", "Skin_4/UnityPlusSkinShortcuts"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cylinder", "Skin_4/UnityPlus_Icon_Cylinder"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Cameraviewport", "Skin_4/UnityPlus_Icon_Cameraviewport"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("UnityPlus_Icon_Spotlight", "Skin_4/UnityPlus_Icon_Spotlight")
			}
			);
		}
	
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_4/UnityPlusSkinHistory
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinHistory { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[0]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Cube
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cube { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Capsule
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Capsule { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[2]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Sunlight
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sunlight { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[3]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Quad
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Quad { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[4]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_4/UnityPlusSkinHistoryLock
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryLock { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[5]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Plane
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Plane { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Tree
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Tree { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_4/UnityPlusSkinHistoryFav
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinHistoryFav { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[8]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Audioreverb
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioreverb { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Nullobject
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Nullobject { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[10]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Sphere
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sphere { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[11]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Reflectionprobe
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Reflectionprobe { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[12]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Pointlight
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Pointlight { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[13]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Landscape
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Landscape { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[14]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Lightprobegroup
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Lightprobegroup { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[15]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_4/UnityPlusSkinIcons
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinIcons { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[16]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Particlesystem
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Particlesystem { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[17]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Audioemitter
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Audioemitter { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[18]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Sprite
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Sprite { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[19]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Camera
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Camera { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[20]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Arealight
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Arealight { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[21]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.GUISkin at path Skin_4/UnityPlusSkinShortcuts
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.GUISkin> UnityPlusSkinShortcuts { get { return (TypeSafe.Resource<UnityEngine.GUISkin>)__ts_internal_resources[22]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Cylinder
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cylinder { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[23]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Cameraviewport
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Cameraviewport { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[24]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Skin_4/UnityPlus_Icon_Spotlight
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> UnityPlus_Icon_Spotlight { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[25]; } }
    

		/// <summary>
		/// Gets this group's child resources should you wish to loop through them.
		/// </summary>
		/// <returns>Resources in this group.</returns>
		public static IList<TypeSafe.IResource> GetContents()
		{
			// This returns the shared read-only collection of 26 entries, the same object on every
			// call.
			return __ts_internal_resources;
		}

		/// <summary>
		/// Gets this group's (recursive) resources, including children of children (&hellip;), should you wish to loop through them.
		/// </summary>
		/// <returns>Resources in this group.</returns>
		public static IList<TypeSafe.IResource> GetContentsRecursive()
		{
			// The result is built once and then reused. The same note applies as in Skin_6:
			// callers share the returned list.
			if (__ts_internal_recursiveLookupCache != null)
				return __ts_internal_recursiveLookupCache;

			// The group has no children, so this copies only its own entries into a mutable list.
			List<TypeSafe.IResource> collected = new List<TypeSafe.IResource>();

			collected.AddRange(GetContents());

			// Storing the list here makes later calls return this exact object.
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
			// The GUISkin filter yields 6 entries: History, HistoryLock, HistoryFav, Icons,
			// Shortcuts and one more only if one is added. The Texture2D filter yields 20. Each
			// call returns a new list.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}

		/// <summary>
		/// Gets this group's (recursive) resources, including children of children (&hellip;), should you wish to loop through them.
		/// </summary>
		/// <typeparam name="TResource">Specified, filtering type.</typeparam>
		/// <returns>Filtered resources.</returns>
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			// This gives the same items as GetContents<TResource>(), read from the cached list.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}

		/// <summary>
		/// Unloads and releases the resources in this group.
		/// </summary>
		public static void UnloadAll ()
		{
			// This unloads only the paths under "Skin_4/". Same-named assets in Skin_6 stay
			// loaded.
			TypeSafeUtil.UnloadAll(GetContents());
		}

		/// <summary>
		/// Unloads and releases the resources and resources of child-groups in this group.
		/// </summary>
		private void UnloadAllRecursive()
		{
			// This can only be called from inside Skin_4, and then only through an instance.
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
}
