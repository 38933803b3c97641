namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// A 360 prism target locked with FineLock.
    /// </summary>
    public interface IBrimeto360FinelockTarget : IPrismTarget, ITarget
    {
    }
}
