namespace BRAVONIA.UI
{
    using UnityEngine;

    /// <summary>
    /// A path of cubic Bézier curves joined end to start: points 0-3 make the first curve, 3-6 the
    /// next... Points are local to this transform; t runs from 0 to 1 over the whole path.
    /// </summary>
    public class BezierSpline : MonoBehaviour
    {
        public Vector3[] points;

        public int CurveCount
        {
            get { return (points.Length - 1) / 3; }
        }

        public void SetControlPoint(int index, Vector3 point)
        {
            points[index] = point;
        }

        public Vector3 GetPoint(float t)
        {
            int i = Curve(ref t);
            return transform.TransformPoint(Bezier.GetPoint(points[i], points[i + 1], points[i + 2], points[i + 3], t));
        }

        public Vector3 GetVelocity(float t)
        {
            int i = Curve(ref t);
            return transform.TransformPoint(Bezier.GetFirstDerivative(points[i], points[i + 1], points[i + 2], points[i + 3], t)) - transform.position;
        }

        public Vector3 GetDirection(float t)
        {
            return GetVelocity(t).normalized;
        }

        // The first point of the curve that holds t; t becomes the position on that curve.
        private int Curve(ref float t)
        {
            if (t >= 1f)
            {
                t = 1f;
                return points.Length - 4;
            }
            t = Mathf.Clamp01(t) * CurveCount;
            int curve = (int)t;
            t -= curve;
            return curve * 3;
        }
    }
}
