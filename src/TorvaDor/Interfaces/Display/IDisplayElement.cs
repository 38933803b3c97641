namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// An element shown on the display, within its bounds.
    /// </summary>
    public interface IDisplayElement
    {
        Rectangle Bounds { get; }

        DisplayElementType Type { get; }
    }
}
