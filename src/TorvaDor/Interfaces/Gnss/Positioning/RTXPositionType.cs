namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The kind of RTX position.
    /// </summary>
    public enum RTXPositionType
    {

    }
}
