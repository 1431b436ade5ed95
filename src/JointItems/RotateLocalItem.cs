/*
 * Applies the joint value as a local Euler rotation on itemRoot and then refreshes connected
 * items. When unlimit is set and the range spans exactly 360, values wrap around instead of
 * stopping at a limit, so the joint can spin freely.
 */
using UnityEngine;


namespace JointItems
{
    public class RotateLocalItem : JointItem
    {
        #region Monobehavior

        public bool unlimit;

        public override bool CheckEndActionFlag(ref float value, float lowLimit, float highLimit)
        {
            if (CheckRotationLoop())
            {
                // Example: limits 0..360 and value 370 give Repeat(370, 360) + 0 = 10, and false
                // is returned, so the spin never ends.
                value = Mathf.Repeat(value - actionLimit.x, Length) + actionLimit.x;
                return false;
            }

            return base.CheckEndActionFlag(ref value, lowLimit, highLimit);
        }

        public override void SetCurrentValue(float value)
        {
            if (CheckRotationLoop())
            {
                value = Mathf.Repeat(value - actionLimit.x, Length) + actionLimit.x;
            }

            base.SetCurrentValue(value);
            itemRoot.localRotation = Quaternion.Euler(actionCurrentValue);
            FreshConnectedItem();
        }

        public override void SetTargetValue(float value, bool immediatelyFlag)
        {
            if (!immediatelyFlag)
            {
                // A timed move to a target turns wrapping off so the joint stops there. The base
                // call then passes the same target back through SetActionDirection, so wrapping
                // stays off.
                unlimit = false;
            }

            base.SetTargetValue(value, immediatelyFlag);
        }

        public override void SetActionDirection(int targetDirection, float newTargetValue)
        {
            // A new target on a full-circle joint turns wrapping on. This is the case when a
            // ±float.MaxValue target is set for a continuous spin.
            if (Length == 360 && newTargetValue != targetValue)
            {
                unlimit = true;
            }

            base.SetActionDirection(targetDirection, newTargetValue);
        }

        public bool CheckRotationLoop()
        {
            return unlimit && this.Length == 360;
        }

        public void ToggleUnlimit(bool unlimitFlag)
        {
            unlimit = unlimitFlag;
        }
        #endregion
    }
}
