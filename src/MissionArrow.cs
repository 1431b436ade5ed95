/*
 * Each frame this places the object at target, turns it level toward lookTarget and hides it with
 * zero scale when itemlist2 is empty, lookTarget is unset, the level distance is under 10 or over
 * 3000, or show is false. It then sets the tilt in angleOffset for the next frame.
 */
using UnityEngine;

public class MissionArrow : MonoBehaviour
{
    public Transform target;

    public Transform lookTarget;
    public Vector3 angleOffset;

    public float value1 = 15;
    public float value2 = 20;

    public Material arrowMat;

    public bool show = true;
    // Start is called before the first frame update
    void Start()
    {

    }

    public void ChangeColor(Color color)
    {
        // Any renderer using this material takes the new colour.
        arrowMat.SetColor("_Color", color);
    }

    // Update is called once per frame
    Vector3 point;
    Vector3 arrowForward;
    void Update()
    {
        if (CarParkGameRule.single.itemlist2.Count == 0)
        {
            lookTarget = null;
        }
        if (lookTarget == null)
        {
            transform.localScale = Vector3.zero;
            return;
        }

        transform.position = target.position;

        transform.LookAt(lookTarget.transform.position);

        // Keeping only the yaw stops the arrow pitching when lookTarget sits higher or lower.
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

        // The rotation uses the angleOffset worked out at the end of the previous frame.
        transform.Rotate(angleOffset);

        point = lookTarget.transform.position;

        // Matching heights makes the distance test horizontal.
        point.y = transform.position.y;

        if (Vector3.Distance(point, transform.position) < 10 || Vector3.Distance(point, transform.position) > 3000)
        {
            transform.localScale = Vector3.zero;

        }
        else
        {
            transform.localScale = Vector3.one;
        }

        if (!show)
        {
            transform.localScale = Vector3.zero;
        }
        point = target.forward;
        point.y = 0;
        point = point.normalized;

        arrowForward = transform.forward;
        arrowForward.y = 0;
        arrowForward = arrowForward.normalized;

        // 1 when the arrow runs parallel to the vehicle and 0 when square to it; e.g. 30° apart
        // gives -60, then 0.67.
        float angle = Vector3.Angle(point, arrowForward) - 90;

        float angle2 = Mathf.Abs(angle) / 90f;

        // With angle2 at 0.67 and the defaults, x becomes 10 and z becomes 6.7.
        angleOffset.x = angle2 * value1;

        angleOffset.z = (1 - angle2) * value2;

        

    }
}
