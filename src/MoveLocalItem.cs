/*
 * Writes the joint value into one axis of itemRoot.localPosition and then refreshes connected
 * items; Init seeds the value from the current local position.
 */
using UnityEngine;

public class MoveLocalItem : JointItems.JointItem
{

    // Use this for initialization
    public override void Init()
    {
        base.Init();
        actionCurrentValue = itemRoot.localPosition;
    }

    public override void SetCurrentValue(float value)
    {
        base.SetCurrentValue(value);
        itemRoot.localPosition = actionCurrentValue;
        FreshConnectedItem();
    }
}
