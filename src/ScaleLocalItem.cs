/*
 * Sets itemRoot's scale on the chosen axis to the distance to targetConnect divided by unitLength,
 * then refreshes connected items; Init seeds the value from the current scale.
 */
using UnityEngine;


public class ScaleLocalItem : JointItems.JointItem
{
    public Transform targetConnect;
    public Vector3 targetPointLocalPosition;
    public float unitLength;

    [ContextMenu("FreshItem")]
    public override void FreshItem()
    {
        // A zero scale has no inverse, so InverseTransformPoint would give no usable point; the
        // axis is reset to 1 first.
        if (GetCurrentValue() == 0 )
        {
            SetCurrentValue(1);
        }

        targetPointLocalPosition = itemRoot.InverseTransformPoint(targetConnect.position);
        LocalScalePositionToNormalScale(ref targetPointLocalPosition);
        // Example: a distance of 6 with unitLength 2 gives a scale of 3.
        SetCurrentValue(targetPointLocalPosition.magnitude / unitLength);
    }

    public override void Init()
    {
        actionCurrentValue = itemRoot.localScale;
    }


    public override void SetCurrentValue(float value)
    {
        base.SetCurrentValue(value);
        itemRoot.localScale = actionCurrentValue;
        FreshConnectedItem();
    }
}
