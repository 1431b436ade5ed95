using System;
using RootMotion.FinalIK;
using UnityEngine;

namespace RootMotion.Demos
{
    /// <summary>
    /// An NPC's pick-up of a held good through its interaction system: the hands take the good and it
    /// is held at holdPoint by its pivot until dropped.
    /// </summary>
    public class PickUpBox : MonoBehaviour
    {
        public InteractionSystem interactionSystem;
        public Transform holdPoint;
        InteractionObject held;

        public void PickUp(InteractionObject interactionObject, Transform pivot, Action onPickedUp)
        {
            held = interactionObject;
            interactionSystem.OnInteractionPickUp = (effector, picked) =>
            {
                picked.transform.SetParent(holdPoint);
                picked.transform.position += holdPoint.position - pivot.position;
                picked.GetComponent<Rigidbody>().isKinematic = true;
                if (onPickedUp != null)
                {
                    onPickedUp();
                }
            };
            interactionSystem.StartInteraction(FullBodyBipedEffector.RightHand, interactionObject, true);
        }

        public void Drop()
        {
            interactionSystem.StopAll();
            held.transform.SetParent(null);
        }
    }
}
