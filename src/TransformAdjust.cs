/*
 * Applies one arithmetic operation to the position, rotation (as Euler angles) or scale of this
 * object's transform when Adjust is called, for example from the inspector context menu.
 * CurrentValue maps the chosen property and space onto the matching transform member. Self and
 * Local behave the same, and scale always uses localScale whatever the space. Adjust stores the
 * value it replaces in oldValue, so UndoLastAdjust can swap it back. Start and Update do nothing.
 */
using UnityEngine;

#region Enum

public enum TransformProperties
{
    Position,
    Rotaition,
    Scale
}
/// <summary>
/// Multiply and Divide work per axis, not as vector products.
/// </summary>
public enum TransformAdjustCalculation
{
    Addition,
    multiply,
    Divide,
    SetValue
}
public enum TransformAdjustSpace
{
    Local,
    Self,
    World
}
#endregion

/// <summary>
/// 变换调整，为物体位置、旋转或比例增加计算量，如使物体向前移动（要求设置Space为：Self）
/// </summary>
public class TransformAdjust : MonoBehaviour
{

    #region Property

    public TransformProperties targetProperties;
    public TransformAdjustCalculation targetCaculation;
    public TransformAdjustSpace targetSpace = TransformAdjustSpace.Self;
    public Vector3 adjustValue;
    /// <summary>
    /// Starts at zero, so an undo before any Adjust writes zero into the property.
    /// </summary>
    private Vector3 oldValue = Vector3.zero;
    #endregion




    #region MonoBehavior Method

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    #endregion

    #region Method
    [ContextMenu("Adjust")]
    public void Adjust()
    {
        // Captured first so that both the operation and a later undo use the value from before
        // this call.
        oldValue = CurrentValue;

        Vector3 targetValue = Vector3.zero;
        if (targetCaculation == TransformAdjustCalculation.Addition)
        {
            targetValue = adjustValue + oldValue;
            CurrentValue = targetValue;
        }
        else if (targetCaculation == TransformAdjustCalculation.multiply)
        {
            // Per-axis product, e.g. (2,3,4) with adjustValue (1,0.5,2) gives (2,1.5,8).
            targetValue.x = oldValue.x * adjustValue.x;
            targetValue.y = oldValue.y * adjustValue.y;
            targetValue.z = oldValue.z * adjustValue.z;
            CurrentValue = targetValue;
        }
        else if (targetCaculation == TransformAdjustCalculation.Divide)
        {
            // Starting from the old value leaves any axis with a near-zero divisor unchanged, e.g.
            // (4,6,8) divided by (2,0,4) gives (2,6,2).
            targetValue = oldValue;
            if (Mathf.Abs(adjustValue.x) > float.Epsilon)
            {
                targetValue.x = oldValue.x / adjustValue.x;
            }
            if (Mathf.Abs(adjustValue.y) > float.Epsilon)
            {
                targetValue.y = oldValue.y / adjustValue.y;
            }
            if (Mathf.Abs(adjustValue.z) > float.Epsilon)
            {
                targetValue.z = oldValue.z / adjustValue.z;
            }
            CurrentValue = targetValue;
        }
        else if (targetCaculation == TransformAdjustCalculation.SetValue)
        {
            // Ignores the current value; oldValue still records it for undo.
            targetValue = adjustValue;
            CurrentValue = targetValue;
        }
    }

    [ContextMenu("UndoLastAdjust")]
    public void UndoLastAdjust()
    {
        // Swaps the current and stored values, so a second undo reapplies the adjustment.
        Vector3 cacheValue = CurrentValue;

        CurrentValue = oldValue;
        oldValue = cacheValue;
    }

    /// <summary>
    /// 当前值
    /// </summary>
    public Vector3 CurrentValue
    {
        get
        {
            if (targetProperties == TransformProperties.Position)
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    return transform.localPosition;
                }
                else
                {
                    return transform.position;
                }

            }
            else if (targetProperties == TransformProperties.Rotaition)
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    // Rotation is read as eulerAngles in the 0–360 range and written back through
                    // Quaternion.Euler, so Addition on angles works on those normalised values.
                    return transform.localRotation.eulerAngles;
                }
                else
                {
                    return transform.rotation.eulerAngles;
                }

            }
            else
            {
                // Both branches use localScale, so the World space has no separate effect on
                // scale.
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    return transform.localScale;
                }
                else
                {
                    return transform.localScale;
                }

            }
        }
        set
        {
            if (targetProperties == TransformProperties.Position)
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    transform.localPosition = value;
                }
                else
                {
                    transform.position = value;
                }
            }
            else if (targetProperties == TransformProperties.Rotaition)
            {
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    transform.localRotation = Quaternion.Euler(value);
                }
                else
                {
                    transform.rotation = Quaternion.Euler(value);
                }

            }
            else
            {
                // As in the getter, scale is always written as localScale.
                if (targetSpace == TransformAdjustSpace.Self || targetSpace == TransformAdjustSpace.Local)
                {
                    transform.localScale = value;
                }
                else
                {
                    transform.localScale = value;
                }

            }
        }
    }
    #endregion
}
