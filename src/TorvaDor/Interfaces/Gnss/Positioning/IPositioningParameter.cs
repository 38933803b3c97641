namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// A parameter of positioning.
    /// </summary>
    public interface IPositioningParameter
    {
        PositioningParameterType Type { get; }
    }
}
