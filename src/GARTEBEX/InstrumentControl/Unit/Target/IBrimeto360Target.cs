namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// A 360 prism target.
    /// </summary>
    public interface IBrimeto360Target : IPrismTarget, ITarget
    {
    }
}
