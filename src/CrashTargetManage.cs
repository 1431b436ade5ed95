/*
 * Keeps two lists of crash items, main and other, filled by the items' own register and unregister
 * calls. It answers queries for a random or the nearest item. Each query first drops entries whose
 * objects were destroyed, because Unity's null comparison is true for destroyed components.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class CrashTargetManage : MonoBehaviour {

    /// <summary>
    /// 主要碰撞目标集合
    /// </summary>
    [SerializeField]
    public List<CrashItemBase> mainCrashItem = new List<CrashItemBase>();
    /// <summary>
    /// 其他碰撞目标集合
    /// </summary>
    [SerializeField]
    public List<CrashItemBase> otherCrashItem = new List<CrashItemBase>();
	// Use this for initialization

	void Start () {
	
	}

    /// <summary>
    /// 将Crash物体加入到管理器中
    /// </summary>
    /// <param name="_CrashItem"></param>
    public void RegisterCrashItem(CrashItemBase _CrashItem)
    {
        // Items of any other type are ignored, and the Contains check keeps each item in a list at
        // most once.
        switch (_CrashItem._crashItemType)
        {
            case crashItemType.mainItem:
                if (!mainCrashItem.Contains(_CrashItem))
                {
                    mainCrashItem.Add(_CrashItem);
                }
                break;
            case crashItemType.otherItem:
                if (!otherCrashItem.Contains(_CrashItem))
                {
                    otherCrashItem.Add(_CrashItem);
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 将Crash物体从管理器中删除
    /// </summary>
    /// <param name="_CrashItem"></param>
    public void UnRegisterCrashItem(CrashItemBase _CrashItem)
    {
        // Only the list that matches the item's current type is searched. An item whose
        // _crashItemType changed after registering stays in its old list.
        switch (_CrashItem._crashItemType)
        {
            case crashItemType.mainItem:
                if (mainCrashItem.Contains(_CrashItem))
                {
                    mainCrashItem.Remove(_CrashItem);
                }
                break;
            case crashItemType.otherItem:
                if (otherCrashItem.Contains(_CrashItem))
                {
                    otherCrashItem.Remove(_CrashItem);
                }      
                break;
            default:
                break;
        }
    }


    public CrashItemBase getRandomMainItem()
    {
        CheckNull();
        if (mainCrashItem.Count == 0)
        {
            return null;
        }
        // The integer Random.Range excludes its max, so any index from 0 to Count-1 can be picked.
        return mainCrashItem[Random.Range(0, mainCrashItem.Count)];
    }

    public CrashItemBase getNearestMainItem(Transform from)
    {
        CheckNull();
        if (mainCrashItem.Count == 0)
        {
            return null;
        }

        // CheckNull has removed destroyed entries, so GetClosestTarget returns a valid index here.
        return mainCrashItem[GetClosestTarget(mainCrashItem, from)];
    }

    public void CheckNull()
    {
        for (int i = 0; i < mainCrashItem.Count; i++)
        {
            if (mainCrashItem[i] == null)
            {
                mainCrashItem.Remove(mainCrashItem[i]);
                // Step back after a removal so the element that slid into slot i is checked too.
                // With nulls at 1 and 2, both are removed.
                i--;
            }
        }
    }

    /// <summary>
    /// Destroyed items are cleared first, as for the main items.
    /// </summary>
    public CrashItemBase getNearestOtherItem(Transform from)
    {
        otherCrashItem.RemoveAll(item => item == null);
        if (otherCrashItem.Count == 0)
        {
            return null;
        }
        return otherCrashItem[GetClosestTarget(otherCrashItem, from)];
    }


    /// <summary>
    /// Returns the index of the item with the smallest squared distance to _from, or -1 for an
    /// empty list. A single item is returned without a null check.
    /// </summary>
    public int GetClosestTarget<T>(T targetList, Transform _from) where T : List<CrashItemBase>
    {
        if (targetList.Count == 0)
        {
            return -1;
        }

        if (targetList.Count == 1)
        {
            return 0;
        }

        var closestIndex = -1;
        var closestSqrDistance = Mathf.Infinity;
        for (var i = 0; i < targetList.Count; i++)
        {
            if (targetList[i] != null)
            {
                var vectorToTarget = targetList[i].transform.position - _from.transform.position;
                // Squared distance ranks items the same as true distance and needs no square root.
                var sqrDistance = vectorToTarget.sqrMagnitude;

                if (sqrDistance < closestSqrDistance)
                {
                    closestIndex = i;
                    closestSqrDistance = sqrDistance;
                }
            }
        }
        // This stays -1 only if every entry was null.
        return closestIndex;
    }
}
