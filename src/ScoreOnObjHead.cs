using UnityEngine;

/// <summary>
/// Turns this object about its Y axis only so it faces the main camera, keeping the X and Z tilt it
/// already has.
/// </summary>
public class ScoreOnObjHead : MonoBehaviour
{
    Transform target;
    Vector3 oldAngle = Vector3.zero;

    // Use this for initialization
    void Start ()
    {

    }

    // Update is called once per frame
    void Update ()
    {
        // The camera is fetched lazily, so Camera.main must exist by the first Update.
        if(target ==null)
        {
            target = Camera.main.transform;
        }
        oldAngle = transform.eulerAngles;
        transform.LookAt(target);
        oldAngle.y = transform.eulerAngles.y;
        transform.eulerAngles = oldAngle;
    }
}
