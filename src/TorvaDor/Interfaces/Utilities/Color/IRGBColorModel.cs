namespace TorvaDor.Interfaces.Utilities.Color
{
    /// <summary>
    /// A color of red, green and blue parts.
    /// </summary>
    public interface IRGBColorModel
    {
        byte Red { get; set; }

        byte Green { get; set; }

        byte Blue { get; set; }
    }
}
