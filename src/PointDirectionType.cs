/// <summary>
/// How a spline mesh maker lays its points out; no maker reads it yet.
/// </summary>
public enum PointDirectionType
{
}
