/*
 * Turns a WheelCollider's ground contact into OnWheelHitEnter and OnWheelHitExit messages sent to
 * the touched objects, with target holding the current ground object.
 */
using UnityEngine;

public class WheelColiiderEnter : MonoBehaviour
{
    public WheelCollider wheel;
    public bool hasHit;
    public GameObject target;
    public WheelHit hit;

    // Use this for initialization
    void Start()
    {
        if (GetComponent<WheelCollider>() != null)
        {
            wheel = GetComponent<WheelCollider>();
        }
        else
        {
            // Without a WheelCollider the component disables itself, so Update does not run.
            enabled = false;
        }
        target = gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        if (wheel.GetGroundHit(out hit))
        {
            // On a change of ground object, exit goes to the previous target and enter fires on
            // the new object in the same frame.
            if (target != hit.collider.gameObject)
            {
                target.SendMessage("OnWheelHitExit", SendMessageOptions.DontRequireReceiver);
                target = hit.collider.gameObject;
                hasHit = false;
            }
            if (!hasHit)
            {
                hit.collider.gameObject.SendMessage("OnWheelHitEnter", SendMessageOptions.DontRequireReceiver);
            }
            hasHit = true;
        }
        else
        {
            if (hasHit && target != null)
            {
                target.SendMessage("OnWheelHitExit", SendMessageOptions.DontRequireReceiver);
            }
            target = gameObject;
            hasHit = false;
        }
    }

}
