namespace JointItems
{
    /// <summary>
    /// The clock a joint steps on: scaled frame time, unscaled frame time, or the fixed step.
    /// </summary>
    public enum UpdateType
    {
        NormalUpdate,
        IgnoreTimeScale,
        Fixed
    }
}
