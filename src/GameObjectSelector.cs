/*
 * Collects components of a named type from under a list of root transforms. It also offers static
 * helpers that build filter strings of the form "t:Name ", decide sub-asset types, grow per-axis
 * min/max vectors, and do hierarchy and naming work. SearchType is the instance method that fills
 * results: it clears the list, then adds what ExtensityMethod.GetComponentsInChildren returns for
 * each root, passing targetTypeName and includeInactive through. The static helpers share no state
 * and can be called in any order.
 */
using UnityEngine;
using System;

using System.Collections.Generic;

using ExtensityMethodLibrary;
using Object = UnityEngine.Object;

public class GameObjectSelector : MonoBehaviour
{
    /// <summary>
    /// GetFilterStr and IsSubAssetType compare short type names against these member names, so
    /// renaming a member changes which types match it.
    /// </summary>
    public enum AssetType
    {
        Scene,
        Model,
        Prefab,
        Script,
        AudioMixer,
        AudioClip,
        Mesh,
        Material,
        Shader,
        Texture,
        Sprite,
        Font,
        GUISkin,
        AnimationClip,
        RuntimeAnimatorController,
        PhysicMaterial,
    }

    //添加相关选择参数
    public string targetTypeName = "Transform";
    public List<Component> results = new List<Component>();

    public bool includeInactive = true;
    public List<Transform> roots = new List<Transform>();

    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset; this makes the
    /// object's own transform a search root.
    /// </summary>
    public void Reset()
    {
        roots.Add(this.transform);
    }

    [ContextMenu("SearchType")]
    public void SearchType()
    {
        // A null list skips the search and leaves results as they were.
        if (roots == null) return;
        // Clearing first means results holds only the latest search; a component found under two
        // overlapping roots is added once per root.
        results.Clear();
        for (int i = 0; i < roots.Count; i++)
        {
            results.AddRange(ExtensityMethod.GetComponentsInChildren(roots[i].gameObject, targetTypeName, includeInactive));
        }

    }



    /// <summary>
    /// Passes typeof(T) to the Type overload, e.g. GetFilterStr&lt;Material&gt;() gives "t:Material
    /// ".
    /// </summary>
    public static string GetFilterStr<T>() where T : Object
    {
        return GetFilterStr(typeof(T));
    }

    /// <summary>
    /// Unlike the Type overload, this adds no trailing space: AssetType.Mesh gives "t:Mesh".
    /// </summary>
    public static string GetFilterStr(AssetType targetType)
    {
        return "t:" + targetType.ToString();
    }

    public static string GetFilterStr(Type targetType)
    {
        string targetTypeName = targetType.ToString();
        // Drops everything up to the last dot, e.g. "UnityEngine.Audio.AudioMixer" becomes
        // "AudioMixer"; a name without a dot stays whole.
        targetTypeName = targetTypeName.Substring(targetTypeName.LastIndexOf(".") + 1);//位置加1排除"."
        string filter = string.Empty;
        string filterPrefix = "t:";
        // Enum member names pass through as they are. MonoBehaviour and MonoScript map to Script,
        // and GameObject maps to Prefab. Any other name is used unchanged, so the first and last
        // branches give the same text.
        if (Enum.IsDefined(typeof(AssetType), targetTypeName))
        {
            filter = filterPrefix + targetTypeName;
        }
        else if (targetTypeName == "MonoBehaviour" || targetTypeName == "MonoScript")
        {
            filter = filterPrefix + GameObjectSelector.AssetType.Script;
        }
        else if (targetTypeName == "GameObject")
        {
            filter = filterPrefix + GameObjectSelector.AssetType.Prefab;
        }
        else
        {
            filter = filterPrefix + targetTypeName;
        }
        // The result ends with a space, e.g. typeof(MonoBehaviour) gives "t:Script ".
        return filter + " ";
    }

    /// <summary>
    /// Only Mesh, Sprite and AnimationClip count as sub-asset types; every other member gives
    /// false.
    /// </summary>
    public static bool IsSubAssetType(AssetType assetType)
    {
        if (assetType == AssetType.Mesh)
        {
            return true;
        }
        if (assetType == AssetType.Sprite)
        {
            return true;
        }
        if (assetType == AssetType.AnimationClip)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Works from the short name of T, so a type outside the enum, such as Transform, returns false
    /// before Enum.Parse runs; if parsing throws, the catch logs the exception and the method
    /// returns false.
    /// </summary>
    public static bool IsSubAssetType<T>()
    {
        string targetTypeName = typeof(T).ToString();
        targetTypeName = targetTypeName.Substring(targetTypeName.LastIndexOf(".") + 1);//位置加1排除"."
        if (!Enum.IsDefined(typeof(AssetType), targetTypeName))
        {
            return false;
        }
        try
        {
            return IsSubAssetType((AssetType)Enum.Parse(typeof(AssetType), targetTypeName));
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        return false;
    }


    /// <summary>
    /// Lowers min per axis so it covers current, e.g. current (1,5,2) and min (3,4,3) give (1,4,2).
    /// </summary>
    public static Vector3 CheckMinPosiiton(Vector3 current, Vector3 min)
    {
        min.x = Mathf.Min(current.x, min.x);
        min.y = Mathf.Min(current.y, min.y);
        min.z = Mathf.Min(current.z, min.z);
        return min;
    }

    /// <summary>
    /// Raises max per axis so it covers current, e.g. current (1,5,2) and max (3,4,3) give (3,5,3).
    /// </summary>
    public static Vector3 CheckMaxPosiiton(Vector3 current, Vector3 max)
    {
        max.x = Mathf.Max(current.x, max.x);
        max.y = Mathf.Max(current.y, max.y);
        max.z = Mathf.Max(current.z, max.z);
        return max;
    }

    /// <summary>
    /// Walks currentRoot up through its parents until targetChild lies under it; IsChildOf is also
    /// true for the transform itself. Returns null when no ancestor contains targetChild, and
    /// returns currentRoot unchanged when targetChild is null.
    /// </summary>
    public static Transform GetRootParent(Transform currentRoot, Transform targetChild)
    {
        while ((targetChild != null) &&//檢查是否父層nul
            (currentRoot != null) && //檢查nul
            (!targetChild.IsChildOf(currentRoot))) //檢查是否是下個子層
        {
            currentRoot = currentRoot.parent;
        }

        return currentRoot;
    }

    /// <summary>
    /// Checks targetTransform, then each parent in turn up to the scene root, and returns true at
    /// the first one found in list; a null target gives false.
    /// </summary>
    public static bool IsParentContain(List<Transform> list, Transform targetTransform)
    {
        bool contains = false;
        if (targetTransform != null)
        {
            if (list.Contains(targetTransform))
            {
                contains = true;
            }
            if (!contains)
            {
                contains = IsParentContain(list, targetTransform.parent);
            }
        }
        return contains;
    }

    /// <summary>
    /// Replaces any trailing ":number" suffix with the current child count, or appends one. The pad
    /// width equals the count's own digit count, so no zeros are added: "Row:7" with 12 children
    /// becomes "Row:12" through D2.
    /// </summary>
    public static void RenameWithChildCount(GameObject targetGameObject)
    {
        string name = targetGameObject.name;
        int colonIndex = indexOfCountId(name);
        int digitCount = targetGameObject.transform.childCount.ToString().Length;
        if (colonIndex != -1)
        {
            name = name.Substring(0, colonIndex) + ":" + targetGameObject.transform.childCount.ToString("D" + digitCount);
        }
        else
        {
            name = name + ":" + targetGameObject.transform.childCount.ToString("D" + digitCount);
        }

        targetGameObject.name = name;
    }

    /// <summary>
    /// Scans from the end for a colon whose remainder parses as an int. Any later colon would sit
    /// inside that remainder and stop it parsing, so only the last colon can match: "a:1:2" gives
    /// 3, and "a:b" gives -1. A colon at the very end is skipped.
    /// </summary>
    static public int indexOfCountId(string name)
    {
        int colonIndex = -1;
        int countId = -1;
        for (int i = name.Length - 1; i >= 0; i--)
        {
            if (name[i] == ':' && i + 1 < name.Length)
            {
                string subStr = name.Substring(i + 1);
                if (int.TryParse(subStr, out countId))
                {
                    colonIndex = i;
                }
            }

        }
        return colonIndex;
    }

    /// <summary>
    /// An even index picks the first child and an odd one the last; a negative odd index leaves a
    /// remainder of -1, so it also picks the last. A root with no children gives null.
    /// </summary>
    public static GameObject FirstOrLastChildren(Transform root, int index)
    {
        if (root.childCount < 1)
        {
            return null;
        }
        if (index % 2 == 0)
        {
            return root.GetChild(0).gameObject;

        }
        else
        {
            return root.GetChild(root.childCount - 1).gameObject;
        }
    }

    /// <summary>
    /// Uses Transform.SetParent with its default worldPositionStays of true, so the world position
    /// is kept.
    /// </summary>
    public static void SetParent(Transform current, Transform targetParent)
    {
        current.SetParent(targetParent);
    }
}
