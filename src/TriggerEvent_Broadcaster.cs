/*
 * Forwards trigger enter, stay and exit events from this collider to another object, but only for
 * colliders on triggerLayer, which defaults to the dinosaur layer. The target's matching trigger
 * methods receive the other collider. DontRequireReceiver keeps a target without those methods
 * from raising an error.
 */
using UnityEngine;
using TypeSafe;

public class TriggerEvent_Broadcaster :MonoBehaviour
{
    public GameObject target;
    public Layer triggerLayer = SRLayers.dinosaur;

    void OnTriggerEnter(Collider collider)
    {
        if (target != null && collider.gameObject.layer == (int)triggerLayer)
        {
            target.SendMessage("OnTriggerEnter", collider, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnTriggerStay(Collider collider)
    {
        if (target != null && collider.gameObject.layer == (int)triggerLayer)
        {
            target.SendMessage("OnTriggerStay", collider, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnTriggerExit(Collider collider)
    {
        if (target != null && collider.gameObject.layer == (int)triggerLayer)
        {
            target.SendMessage("OnTriggerExit", collider, SendMessageOptions.DontRequireReceiver);
        }
    }
}
