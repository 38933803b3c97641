namespace TorvaDor.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point in space.
    /// </summary>
    public interface I3DPoint
    {
    }
}
