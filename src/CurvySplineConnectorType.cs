/// <summary>
/// Which ends of two splines are joined: the last point of one to the first of the other, the two
/// first points, or the two last points.
/// </summary>
public enum CurvySplineConnectorType
{
    LastConnectFirst,
    FirstConnectFirst,
    LastConnectLast
}
