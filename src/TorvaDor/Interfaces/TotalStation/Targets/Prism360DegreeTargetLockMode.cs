namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Lock modes of a 360 degree prism.
    /// </summary>
    public enum Prism360DegreeTargetLockMode
    {
        Active,
        ShortRangeOptimization
    }
}
