namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    /// <summary>
    /// An option that applies to panorama captures.
    /// </summary>
    public interface IPanoramaOption : IOption
    {
    }
}
