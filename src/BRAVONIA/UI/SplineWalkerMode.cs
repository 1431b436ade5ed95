namespace BRAVONIA.UI
{
    /// <summary>What a walker does at the end of its spline.</summary>
    public enum SplineWalkerMode
    {
        Once,
        Loop,
        PingPong
    }
}
