/*
 * Moves one vector property of the target transform (anchored position, world or local position,
 * world or local Euler rotation, or local scale) toward either a stored show vector or a stored
 * hide vector. The inShowing flag picks both the target vector and the speed. Update calls
 * FreshItem each frame, which steps nowValue toward targetValue with Vector3.MoveTowards using
 * unscaled delta time, so the motion ignores Time.timeScale. Toggle sets the flag and refreshes
 * once, and can snap straight to the target. The Get methods capture the live property into the
 * stored vectors, and the static helpers toggle groups of items or test whether one is still
 * moving.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 可随目标通过GUI操作，根据显示/隐藏，显示不同值，并平滑过渡
/// </summary>
public class ToggleItem : MonoBehaviour
{
    #region RootItem
    /// <summary>
    /// Lazily filled by the getter below from tweenItemRoot; used only for the AnchoredPosition3D
    /// type.
    /// </summary>
    private RectTransform _tweenItemRectRoot;

    public RectTransform tweenItemRectRoot
    {
        get
        {
            // The cast is tried on each access until it succeeds; if tweenItemRoot is a plain
            // Transform, `as` yields null and the getter returns null.
            if (_tweenItemRectRoot == null && tweenItemRoot != null)
            {
                _tweenItemRectRoot = tweenItemRoot as RectTransform;
            }
            return _tweenItemRectRoot;
        }
    }

    public Transform tweenItemRoot;
    #endregion
    #region Property
    public enum ItemType
    {

        AnchoredPosition3D,
        Position,
        EulerAngle,
        LocalPosition,
        LocalEulerAngle,
        LocalScale
    }

    public ItemType itemType;

    public Vector3 showValue;
    public Vector3 hideValue;
    public Vector3 targetValue
    {
        get
        {


            // The show vector while inShowing is true, otherwise the hide vector.
            return (inShowing ? showValue : hideValue);
        }
    }

    public float showSpeed = 500f;
    public float hideSpeed;
    public float targetSpeed
    {
        get
        {
            // A hideSpeed of zero or less falls back to showSpeed, e.g. showSpeed 500 and
            // hideSpeed 0 while hiding gives 500 units per second.
            return (inShowing || hideSpeed <= 0f) ? showSpeed : hideSpeed;
        }
    }



    public bool inShowing;
    /// <summary>
    /// Holds the value last read from or written to the transform; for the two Euler types it also
    /// acts as the working value during play.
    /// </summary>
    private Vector3 _cacheValue;
    public Vector3 nowValue
    {
        get
        {
            if (tweenItemRoot == null)
            {
                _cacheValue = Vector3.zero;
                return _cacheValue;
            }

            if (itemType == ItemType.AnchoredPosition3D)
            {
                _cacheValue = tweenItemRectRoot.anchoredPosition3D;
            }
            else if (itemType == ItemType.Position)
            {
                _cacheValue = tweenItemRoot.position;
            }
            else if (itemType == ItemType.EulerAngle)
            {
                // In play mode, the angles are read from the transform only while the cache is
                // zero; after that, the value the setter last wrote is returned. This matters
                // because Unity rebuilds eulerAngles from the quaternion in the 0–360 range, so a
                // written -10 would read back as 350.
                if (!Application.isPlaying || _cacheValue == Vector3.zero)
                {
                    _cacheValue = tweenItemRoot.rotation.eulerAngles;
                }
            }
            else if (itemType == ItemType.LocalPosition)
            {
                _cacheValue = tweenItemRoot.localPosition;
            }
            else if (itemType == ItemType.LocalEulerAngle)
            {
                // Same caching rule as EulerAngle, applied to the local rotation.
                if (!Application.isPlaying || _cacheValue == Vector3.zero)
                {
                    _cacheValue = tweenItemRoot.localRotation.eulerAngles;
                }
            }
            else if (itemType == ItemType.LocalScale)
            {
                _cacheValue = tweenItemRoot.localScale;
            }

            else
            {
                _cacheValue = Vector3.zero;
                Debug.Log("Unknow Type");

            }
            return _cacheValue;
        }
        set
        {
            // With no target, the setter changes nothing, not even the cache.
            if (tweenItemRoot == null)
            {
                return;
            }
            // The cache is updated before the write so the Euler getters return exactly this value
            // on the next step.
            _cacheValue = value;

            if (itemType == ItemType.AnchoredPosition3D)
            {
                tweenItemRectRoot.anchoredPosition3D = value;
            }
            else if (itemType == ItemType.Position)
            {
                tweenItemRoot.position = value;
            }
            else if (itemType == ItemType.EulerAngle)
            {
                tweenItemRoot.rotation = Quaternion.Euler(value);
            }
            else if (itemType == ItemType.LocalPosition)
            {
                tweenItemRoot.localPosition = value;
            }
            else if (itemType == ItemType.LocalEulerAngle)
            {
                tweenItemRoot.localRotation = Quaternion.Euler(value);
            }
            else if (itemType == ItemType.LocalScale)
            {
                tweenItemRoot.localScale = value;
            }
            else
            {
                Debug.Log("Unknow Type", gameObject);
            }




        }
    }

    #endregion


    public void Reset()
    {
        // Points the target at this object's own RectTransform; on a non-UI object GetComponent
        // returns null and the target stays unset.
        tweenItemRoot = GetComponent<RectTransform>();
    }

    #region MonoBehaviour Method
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        // Continuous stepping means changing inShowing or the stored vectors at runtime starts a
        // new transition without any other call.
        FreshItem(false);
    }
    #endregion
    #region Method

    #region referenceLibrary


    /// <summary>
    /// 使反转
    /// </summary>
    public void ToggleInverse()
    {
        ToggleInverse(false);
    }

    /// <summary>
    /// 使反转
    /// </summary>
    public void ToggleInverse(bool withoutTween)
    {
        Toggle(!inShowing, withoutTween);
    }

    /// <summary>
    /// 显示开关
    /// </summary>
    /// <param name="show"></param>
    public void Toggle(bool show)
    {
        Toggle(show, false);
    }

    /// <summary>
    /// 显示开关
    /// </summary>
    /// <param name="show"></param>
    /// <param name="withoutTween">不使用过渡</param>
    public void Toggle(bool show, bool withoutTween)
    {
        inShowing = show;

        FreshItem(withoutTween);
    }

    /// <summary>
    /// 刷新物品
    /// </summary>
    /// <param name="withoutTween">不使用过渡</param>
    public void FreshItem(bool withoutTween = false)
    {
        if (!withoutTween)
        {
            // Each step moves at most speed × unscaledDeltaTime along a straight line and stops
            // exactly on the target, e.g. at speed 500 and 0.02 s per frame, up to 10 units per
            // frame.
            nowValue = Vector3.MoveTowards(nowValue, targetValue, targetSpeed * Time.unscaledDeltaTime);
        }
        else
        {
            nowValue = targetValue;
        }

    }

    /// <summary>
    /// 得到显示值
    /// </summary>
    public void GetShowValue()
    {
        // Records the current live property as the show vector, so the object can be posed first
        // and then captured.
        showValue = nowValue;

    }

    /// <summary>
    /// 设置到显示值
    /// </summary>
    public void SetToShowValue()
    {
        // Shows instantly, skipping the transition.
        Toggle(true, true);
    }


    /// <summary>
    /// 得到隐藏值
    /// </summary>
    public void GetHideValue()
    {
        hideValue = nowValue;
    }

    /// <summary>
    /// 设置到隐藏值
    /// </summary>
    public void SetToHideValue()
    {
        // Hides instantly, skipping the transition.
        Toggle(false, true);
    }


    #endregion
    #region GlobalStaticMethod

    /// <summary>
    /// 对列表开关
    /// </summary>
    /// <param name="list"></param>
    /// <param name="show"></param>
    /// <param name="withoutTween"></param>
    public static void Toggle(List<ToggleItem> list, bool show, bool withoutTween = false)
    {
        if (list == null || list.Count == 0)
        {
            return;
        }
        // An empty list returns early; otherwise the list is copied to an array and handed to the
        // array overload.
        Toggle(list.ToArray(), show, withoutTween);
    }

    /// <summary>
    /// 对数组开关
    /// </summary>
    /// <param name="items"></param>
    /// <param name="show"></param>
    /// <param name="withoutTween"></param>
    public static void Toggle(ToggleItem[] items, bool show, bool withoutTween = false)
    {
        // Null entries are skipped by ToggleItemState.
        for (int i = 0; i < items.Length; i++)
        {
            ToggleItemState(items[i], show, withoutTween);
        }
    }

    /// <summary>
    /// 使开关
    /// </summary>
    /// <param name="item"></param>
    /// <param name="show"></param>
    /// <param name="withoutTween">没有过度</param>
    public static void ToggleItemState(ToggleItem item, bool show, bool withoutTween = false)
    {
        if (item != null)
        {
            item.Toggle(show, withoutTween);
        }
    }

    /// <summary>
    /// 在动作中
    /// </summary>
    /// <param name="item"></param>
    /// <param name="epsilonValue"></param>
    /// <returns></returns>
    public static bool InActioning(ToggleItem item, float epsilonValue = 0.001f)
    {
        if (null == item)
        {
            return false;
        }

        // Returns true while the item is farther than epsilonValue from its target, and false for
        // a null item.
        return (item.nowValue - item.targetValue).magnitude < epsilonValue ? false : true;

    }




    #endregion

    #endregion







}
