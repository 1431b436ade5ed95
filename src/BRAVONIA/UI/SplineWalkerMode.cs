namespace BRAVONIA.UI
{
    /// <summary>How a walker goes along its spline: once, looping, or back and forth.</summary>
    public enum SplineWalkerMode
    {
        Once,
        Loop,
        PingPong
    }
}
