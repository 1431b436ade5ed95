namespace BRAVONIA.UI
{
    using UnityEngine;

    /// <summary>A cubic Bézier path of four control points in local space; points and directions are in world space.</summary>
    public class BezierSpline : MonoBehaviour
    {
        public Vector3[] points = { Vector3.zero, Vector3.right, Vector3.right * 2f, Vector3.right * 3f };

        public Vector3 GetPoint(float t)
        {
            return transform.TransformPoint(Bezier.GetPoint(points[0], points[1], points[2], points[3], t));
        }

        public Vector3 GetDirection(float t)
        {
            return transform.TransformDirection(Bezier.GetFirstDerivative(points[0], points[1], points[2], points[3], t)).normalized;
        }

        public void SetControlPoint(int index, Vector3 point)
        {
            points[index] = point;
        }
    }
}
