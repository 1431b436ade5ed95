// Stand-in for Curvy's CurvySplineSegment: a control point, a child object of its CurvySpline; its position is its transform's.
using UnityEngine;

namespace FluffyUnderware.Curvy
{
    public class CurvySplineSegment : MonoBehaviour
    {
        public Vector3 Position { get => transform.position; set => transform.position = value; }
        public Vector3 LocalPosition { get => transform.localPosition; set => transform.localPosition = value; }
        public CurvySpline Spline => transform.parent != null ? transform.parent.GetComponent<CurvySpline>() : null;
        public int ControlPointIndex => Spline != null ? Spline.ControlPoints.IndexOf(this) : -1;
        public bool IsFirstVisibleControlPoint => Spline != null && Spline.FirstVisibleControlPoint == this;
        public bool IsLastVisibleControlPoint => Spline != null && Spline.LastVisibleControlPoint == this;
    }
}
