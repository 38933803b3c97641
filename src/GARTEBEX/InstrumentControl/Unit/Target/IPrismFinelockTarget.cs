namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// A prism target locked with FineLock.
    /// </summary>
    public interface IPrismFinelockTarget : IPrismTarget, ITarget
    {
    }
}
