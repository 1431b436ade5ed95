// Stand-in for Final IK's InteractionSystem and InteractionObject: keeps which object each effector interacts with;
// with no animation, an interaction reaches its pick-up point at once.
using System.Collections.Generic;
using UnityEngine;

namespace RootMotion.FinalIK
{
    /// <summary>
    /// InteractionObject is empty here, while Final IK's holds the interaction's targets, weight
    /// curves and events.
    /// </summary>
    public class InteractionObject : MonoBehaviour { }

    public class InteractionSystem : MonoBehaviour
    {
        public delegate void InteractionDelegate(FullBodyBipedEffector effectorType, InteractionObject interactionObject);

        public FullBodyBipedIK ik;
        [System.NonSerialized] public InteractionDelegate OnInteractionStart, OnInteractionPickUp, OnInteractionStop;
        [System.NonSerialized] readonly Dictionary<FullBodyBipedEffector, InteractionObject> current = new Dictionary<FullBodyBipedEffector, InteractionObject>();
        [System.NonSerialized] readonly HashSet<FullBodyBipedEffector> paused = new HashSet<FullBodyBipedEffector>();

        public bool inInteraction => current.Count > 0;
        public bool IsInInteraction(FullBodyBipedEffector effectorType) => current.ContainsKey(effectorType);
        public bool IsPaused(FullBodyBipedEffector effectorType) => paused.Contains(effectorType);
        public InteractionObject GetInteractionObject(FullBodyBipedEffector effectorType)
            => current.TryGetValue(effectorType, out InteractionObject o) ? o : null;

        public bool StartInteraction(FullBodyBipedEffector effectorType, InteractionObject interactionObject, bool interrupt)
        {
            if (interactionObject == null || (!interrupt && IsInInteraction(effectorType))) return false;
            current[effectorType] = interactionObject;
            paused.Remove(effectorType);
            OnInteractionStart?.Invoke(effectorType, interactionObject);
            OnInteractionPickUp?.Invoke(effectorType, interactionObject);
            return true;
        }

        public bool StopInteraction(FullBodyBipedEffector effectorType)
        {
            if (!current.TryGetValue(effectorType, out InteractionObject o)) return false;
            current.Remove(effectorType);
            paused.Remove(effectorType);
            OnInteractionStop?.Invoke(effectorType, o);
            return true;
        }

        public void StopAll() { foreach (FullBodyBipedEffector e in new List<FullBodyBipedEffector>(current.Keys)) StopInteraction(e); }
        public void PauseAll() { paused.UnionWith(current.Keys); }
        public void ResumeAll() { paused.Clear(); }
    }
}
