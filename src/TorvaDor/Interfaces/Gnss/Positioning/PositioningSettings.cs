namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The settings positioning is started with.
    /// </summary>
    public class PositioningSettings
    {
    }
}
