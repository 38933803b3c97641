namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// A MultiTrack target used passively.
    /// </summary>
    public interface IBrimetoMultiTrackTarget : IPrismTarget, ITarget
    {
    }
}
