namespace TorvaDor.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point in Cartesian coordinates, in meters.
    /// </summary>
    public class Cartesian3DPoint : ICartesian3DPoint
    {
        /// <summary>
        /// Initializes a new instance of the Cartesian3DPoint class.
        /// </summary>
        public Cartesian3DPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Initializes a new instance of the Cartesian3DPoint class with the coordinates of another point.
        /// </summary>
        public Cartesian3DPoint(ICartesian3DPoint coordinates)
            : this(coordinates.X, coordinates.Y, coordinates.Z)
        {
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }
    }
}
