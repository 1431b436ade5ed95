using System.Collections.Generic;
using UnityEngine;
using TypeSafe;

public sealed partial class SRResources
{
	/// <summary>
	/// The class is named Selection_Demo, but its paths use the folder "Selection Demo" with a
	/// space. A class name cannot contain a space, so the path string, not the class name, is what
	/// locates the asset. All 18 entries are Texture2D.
	/// </summary>
	public sealed class Selection_Demo
	{
		/// <summary>
		/// This is null until the static constructor runs, and the getters index it.
		/// </summary>
		static IList<TypeSafe.IResource> __ts_internal_resources;
		/// <summary>
		/// This is null until the first recursive lookup builds the list.
		/// </summary>
		static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
		/// <summary>
		/// The private constructor blocks instantiation from outside the class.
		/// </summary>
		private Selection_Demo () {}
		/// <summary>
		/// This fills the table once, before the first static access to the class.
		/// </summary>
		static Selection_Demo()
		{
			// The item names come in pairs with "_h" and "_v" suffixes, but the pairs are not next
			// to each other in the array. For example, sword_h is at 1 and sword_v at 2, while
			// shield_v is at 0 and shield_h at 8. Code must use the properties rather than assume
			// a pattern in the indices.
			__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
			new TypeSafe.IResource[] {
				new TypeSafe.Resource<UnityEngine.Texture2D>("shield_v", "Selection Demo/shield_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("sword_h", "Selection Demo/sword_h"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("sword_v", "Selection Demo/sword_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("amulet_v", "Selection Demo/amulet_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("boots_h", "Selection Demo/boots_h"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("boots_v", "Selection Demo/boots_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("crossbow_v", "Selection Demo/crossbow_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("bracers_h", "Selection Demo/bracers_h"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("shield_h", "Selection Demo/shield_h"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("knapsack_v", "Selection Demo/knapsack_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("helmet_v", "Selection Demo/helmet_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("fireRing_v", "Selection Demo/fireRing_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("amulet_h", "Selection Demo/amulet_h"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("bracers_v", "Selection Demo/bracers_v"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("crossbow_h", "Selection Demo/crossbow_h"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("fireRing_h", "Selection Demo/fireRing_h"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("knapsack_h", "Selection Demo/knapsack_h"),
				new TypeSafe.Resource<UnityEngine.Texture2D>("helmet_h", "Selection Demo/helmet_h")
			}
			);
		}
	
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/shield_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> shield_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[0]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/sword_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> sword_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[1]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/sword_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> sword_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[2]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/amulet_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> amulet_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[3]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/boots_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> boots_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[4]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/boots_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> boots_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[5]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/crossbow_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> crossbow_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[6]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/bracers_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> bracers_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[7]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/shield_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> shield_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[8]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/knapsack_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> knapsack_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[9]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/helmet_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> helmet_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[10]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/fireRing_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> fireRing_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[11]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/amulet_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> amulet_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[12]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/bracers_v
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> bracers_v { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[13]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/crossbow_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> crossbow_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[14]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/fireRing_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> fireRing_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[15]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/knapsack_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> knapsack_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[16]; } }
    
    	/// <summary>
		/// Unity Resource of type UnityEngine.Texture2D at path Selection Demo/helmet_h
		/// </summary>
    	public static TypeSafe.Resource<UnityEngine.Texture2D> helmet_h { get { return (TypeSafe.Resource<UnityEngine.Texture2D>)__ts_internal_resources[17]; } }
    

		/// <summary>
		/// Gets this group's child resources should you wish to loop through them.
		/// </summary>
		/// <returns>Resources in this group.</returns>
		public static IList<TypeSafe.IResource> GetContents()
		{
			// This returns the shared read-only collection of 18 entries.
			return __ts_internal_resources;
		}

		/// <summary>
		/// Gets this group's (recursive) resources, including children of children (&hellip;), should you wish to loop through them.
		/// </summary>
		/// <returns>Resources in this group.</returns>
		public static IList<TypeSafe.IResource> GetContentsRecursive()
		{
			// The list is built once and then returned as the same object to every caller.
			if (__ts_internal_recursiveLookupCache != null)
				return __ts_internal_recursiveLookupCache;

			// With no child groups, this copy holds only the 18 entries of this group.
			List<TypeSafe.IResource> collected = new List<TypeSafe.IResource>();

			collected.AddRange(GetContents());

			// Later calls return this stored list unchanged, unless a caller modifies it.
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
			// Since every entry is a Texture2D, GetContents<Texture2D>() returns all 18, and a
			// filter for GUISkin returns an empty list.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}

		/// <summary>
		/// Gets this group's (recursive) resources, including children of children (&hellip;), should you wish to loop through them.
		/// </summary>
		/// <typeparam name="TResource">Specified, filtering type.</typeparam>
		/// <returns>Filtered resources.</returns>
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			// This gives the same result as the non-recursive filter, read from the cached list.
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}

		/// <summary>
		/// Unloads and releases the resources in this group.
		/// </summary>
		public static void UnloadAll ()
		{
			// This unloads every texture in "Selection Demo/".
			TypeSafeUtil.UnloadAll(GetContents());
		}

		/// <summary>
		/// Unloads and releases the resources and resources of child-groups in this group.
		/// </summary>
		private void UnloadAllRecursive()
		{
			// This is reachable only from within the class, through an instance.
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
}
