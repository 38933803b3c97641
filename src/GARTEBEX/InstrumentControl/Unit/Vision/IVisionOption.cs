namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    /// <summary>
    /// An option that applies to vision streaming.
    /// </summary>
    public interface IVisionOption : IOption
    {
    }
}
