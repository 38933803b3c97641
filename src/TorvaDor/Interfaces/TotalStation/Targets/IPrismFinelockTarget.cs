namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A prism target measured with Finelock.
    /// </summary>
    public interface IPrismFinelockTarget : IPrismTarget
    {
    }
}
