namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// A text (1 to 64 characters) shown from a start point.
    /// </summary>
    public interface IDisplayElementText : IDisplayElement
    {
        Point Start { get; set; }

        string Text { get; set; }
    }
}
