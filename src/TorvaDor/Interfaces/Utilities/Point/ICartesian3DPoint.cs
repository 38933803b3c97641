namespace TorvaDor.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point in Cartesian coordinates, in meters.
    /// </summary>
    public interface ICartesian3DPoint : I3DPoint
    {
        double X { get; }

        double Y { get; }

        double Z { get; }
    }
}
