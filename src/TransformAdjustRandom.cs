/*
 * Rolls a random adjustValue per axis between randomStartValue and randomEndValue and applies it
 * through the inherited Adjust once when the object starts, or again from the context menu. Each
 * call adds another roll on top of the previous result.
 */
using UnityEngine;

/// <summary>
/// 变换随机调整
/// </summary>
public class TransformAdjustRandom : TransformAdjust
{

    #region Property

    public Vector3 randomStartValue;
    public Vector3 randomEndValue;
    #endregion





    #region MonoBehavior Method

    // Use this for initialization
    void Start()
    {
        RandomValue();
    }
    #endregion

    #region Method

    [ContextMenu("RandomValue")]
    public void RandomValue()
    {
        // Each axis is drawn independently with the float overload of Random.Range, whose result
        // lies between the two bounds on that axis.
        adjustValue = new Vector3(
            Random.Range(randomStartValue.x, randomEndValue.x),
            Random.Range(randomStartValue.y, randomEndValue.y),
            Random.Range(randomStartValue.z, randomEndValue.z)
            );
        Adjust();
    }
    #endregion
}
