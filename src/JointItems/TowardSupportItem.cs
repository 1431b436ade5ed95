/*
 * Turns itemRoot to face targetConnect, optionally adds a fixed local rotation, and copies the
 * result onto the target so both share an orientation. It then refreshes connected items. On
 * editor reset it looks for a sibling whose name replaces "Root" with "Target". Init refreshes at
 * once.
 */
using UnityEngine;

namespace JointItems
{
    public class TowardSupportItem : JointItem
    {
        public Transform targetConnect;
        public bool rotationAdjust;
        public Vector3 rotationAdjustValue;

        public override void Reset()
        {
            if (transform.parent != null)
            {
                targetConnect = transform.parent.Find(name.Replace("Root", "Target"));
            }

            base.Reset();
        }

        [ContextMenu("FreshItem")]
        public override void FreshItem()
        {
            TowardLookAtForward();
            base.FreshItem();
        }

        [ContextMenu("TowardLookAtForward")]
        public void TowardLookAtForward()
        {
            {
                // itemRoot's current up is the up hint, so the roll is kept as closely as the new
                // facing allows.
                itemRoot.LookAt(targetConnect,
                    itemRoot.up);

                if (this.rotationAdjust)
                {
                    itemRoot.Rotate(this.rotationAdjustValue, Space.Self);
                }

                if (targetConnect != null)
                {
                    targetConnect.rotation = itemRoot.rotation;
                }
            }
        }

        public override void Init()
        {
            base.Init();
            this.FreshItem();
        }
    }
}
