namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// An active 360 target chosen by its target ID.
    /// </summary>
    public interface IBrimetoActiveTrack360Target : ITargetIdTarget, IPrismTarget, ITarget
    {
    }
}
