/*
 * Uses the distance from itemRoot to targetConnect as the joint value and spreads the resulting
 * percent to connected items. Its range starts at initLength and grows by the Length of each
 * connected item, so a longer line opens each connected item further.
 */
using UnityEngine;

namespace JointItems
{
    public class LineItem : JointItem
    {
        public Transform targetConnect;
        public Vector3 targetPointLocalPosition;
        public float initLength;

        [ContextMenu("FreshItem")]
        public override void FreshItem()
        {
            if (targetConnect != null)
            {
                targetPointLocalPosition = itemRoot.InverseTransformPoint(targetConnect.position);
                LocalScalePositionToNormalScale(ref targetPointLocalPosition);
                SetCurrentValue(targetPointLocalPosition.magnitude);
            }
        }

        [ContextMenu("Init")]
        public override void Init()
        {
            CaculateLineItemLimit();
        }


        [ContextMenu("CaculateLineItemLimit")]
        public void CaculateLineItemLimit()
        {
            // Example: initLength 2 and connected Lengths 3 and 1 give limits 2..6.
            actionLimit.x = initLength;
            actionLimit.y = initLength;
            for (int i = 0; i < connectedItems.Count; i++)
            {
                actionLimit.y += connectedItems[i].Length;
            }
        }


        /// <summary>
        /// Example: with limits 2..6, a value of 4 is 50 percent, and each connected item is set to
        /// its own 50 percent at once.
        /// </summary>
        public override void SetCurrentValue(float value)
        {
            base.SetCurrentValue(value);
            float percent = GetPercentValue();
            for (int i = 0; i < connectedItems.Count; i++)
            {
                connectedItems[i].SetPercentValue(percent);
            }
        }
    }
}
