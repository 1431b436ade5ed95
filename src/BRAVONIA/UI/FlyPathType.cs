namespace BRAVONIA.UI
{
    /// <summary>The kinds of UI fly paths: coins to the counter, stars and the cup of the win panel.</summary>
    public enum FlyPathType
    {
        Coin,
        AmericanStarPath,
        AmericanCupPath
    }
}
