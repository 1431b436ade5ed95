using UnityEngine;
using FluffyUnderware.Curvy;

/// <summary>
/// World-space position, forward and up of a spline at a TF.
/// </summary>
public static class CurvySplineAdapter
{
    public static Vector3 WorldPosition(CurvySpline spline, float tf)
    {
        return spline.Interpolate(tf, Space.World);
    }

    public static Vector3 TfToForward(CurvySpline spline, float tf)
    {
        return spline.GetTangent(tf, Space.World);
    }

    public static Vector3 TfToUpward(CurvySpline spline, float tf)
    {
        return spline.GetOrientationUpFast(tf);
    }
}
