/*
 * Finds the control point of targetCurvySpline nearest to paintedPosition by checking every point,
 * and records that point, its distance and its transform in public fields.
 */
using UnityEngine;
using FluffyUnderware.Curvy;

[DisallowMultipleComponent]
public class CurvySplineCustom : MonoBehaviour {

    public CurvySpline targetCurvySpline;
    public Vector3 paintedPosition = new Vector3(-10000000, 0, 0);
    public CurvySplineSegment nearstPoint;
    public float minDistance;
    public Vector3 distanceVector3;
    public Transform temptransform;

    public void Reset()
    {
        targetCurvySpline = gameObject.GetComponent<CurvySpline>();
    }

    public void CheckNearestPoint()
    {
        // Starting at float.MaxValue lets the first point always win. With no control points
        // nearstPoint stays null, and on ties the earlier point is kept.
        minDistance = float.MaxValue;
        nearstPoint = null;
        for (int i = 0; i < targetCurvySpline.ControlPoints.Count; i++)
        {
            distanceVector3 = targetCurvySpline.ControlPoints[i].Position - paintedPosition;

            if (distanceVector3.magnitude < minDistance)
            {
                minDistance = distanceVector3.magnitude;
                nearstPoint = (targetCurvySpline.ControlPoints[i]);
                temptransform = nearstPoint.transform;
            }
        }
    }
}
