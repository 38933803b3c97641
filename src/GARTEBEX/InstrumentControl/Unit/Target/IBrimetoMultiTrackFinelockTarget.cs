namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// A MultiTrack target locked with FineLock.
    /// </summary>
    public interface IBrimetoMultiTrackFinelockTarget : IPrismTarget, ITarget
    {
    }
}
