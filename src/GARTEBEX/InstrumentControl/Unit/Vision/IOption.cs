namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    /// <summary>
    /// Base of the capture options gathered in an OptionCollection.
    /// </summary>
    public interface IOption
    {
    }
}
