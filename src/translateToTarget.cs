using UnityEngine;

public class TranslateToTarget : MonoBehaviour
{
    public Transform[] walkPoints;
    public int nowPoint = 0;
    public bool walkToTarget = false;
    public bool walkToPoint = false;

    public Transform[] directionPoint;
    public Transform nowTarget;

    public BusRoadInfo pointInfo;
    public Transform middlePoint;

    // Use this for initialization
    void Start()
    {
        // Starts moving toward the second point in pointInfo.list, so that list needs at least
        // three entries for all three menu actions.
        ChangeToMiddle();
    }

    [ContextMenu("ChangeToMiddle")]
    public void ChangeToMiddle()
    {
        WalkToPoint(pointInfo.list[1]);
    }
    [ContextMenu("ChangeToBottomPoint")]
    public void ChangeToBottomPoint()
    {
        WalkToPoint(pointInfo.list[0]);
    }
    [ContextMenu("ChangeToTopPoint")]
    public void ChangeToTopPoint()
    {
        WalkToPoint(pointInfo.list[2]);
    }


    public void WalkToPoint(Transform point)
    {
        walkToPoint = true;
        nowTarget = point;
    }
    public void WalkToTarget(Transform[] points)
    {
        walkPoints = points;
        nowPoint = 0;
        walkToTarget = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (walkToPoint)
        {
            // Moves at 1.5 units per second toward the target's height; a zero gap counts as above
            // it, so the step down ends within the stop distance below.
            transform.Translate(0, -1.5f * Time.deltaTime * Mathf.Sign(transform.position.y - nowTarget.position.y), 0);
            // Stops within 0.1 units, which has to exceed a frame step of 1.5*deltaTime or it can
            // overshoot and flip back and forth.
            if (Mathf.Abs(transform.position.y - nowTarget.position.y) < 0.1f)
            {
                walkToPoint = false;
            }
        }
        if (walkToTarget)
        {
            // Borrows the forward direction to read the yaw toward the point, then restores the
            // rotation and turns at 300 degrees per second.
            Quaternion oldRotation = transform.rotation;
            transform.forward = walkPoints[nowPoint].position - transform.position;
            Vector3 euler = new Vector3(0, transform.eulerAngles.y, 0);
            transform.rotation = oldRotation;
            transform.rotation = UnityEngine.Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(euler), 300 * Time.deltaTime);
            transform.Translate(0, 0, 1 * Time.deltaTime);
            // Arrival is checked on the XZ plane only, within 0.3 units; a new path starts again
            // from its first point.
            if (Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(walkPoints[nowPoint].position.x, walkPoints[nowPoint].position.z)) < 0.3f)
            {
                nowPoint++;
                if (nowPoint == walkPoints.Length)
                {
                    walkToTarget = false;
                }
            }
        }



    }
}
