namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A prism target for long ranges.
    /// </summary>
    public interface IPrismLongRangeTarget : IPrismTarget
    {
    }
}
