namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A prism target measured with long range Finelock.
    /// </summary>
    public interface IPrismFinelockLongRangeTarget : IPrismFinelockTarget
    {
    }
}
