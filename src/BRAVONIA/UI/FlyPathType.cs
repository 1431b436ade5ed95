namespace BRAVONIA.UI
{
    /// <summary>The kinds of fly paths placed in a scene (FlyPaths.type).</summary>
    public enum FlyPathType
    {
        Coin,
        AmericanStarPath,
        AmericanCupPath
    }
}
