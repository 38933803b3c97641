namespace TorvaDor.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point in polar coordinates of the instrument: angles in radians, slope distance in meters.
    /// </summary>
    public class Spherical3DPoint : I3DPoint
    {
        /// <summary>
        /// Initializes a new instance of the Spherical3DPoint class.
        /// </summary>
        public Spherical3DPoint(double horizontalAngle, double verticalAngle, double slopeDistance)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
            SlopeDistance = slopeDistance;
        }

        public double HorizontalAngle { get; private set; }

        public double VerticalAngle { get; private set; }

        public double SlopeDistance { get; private set; }
    }
}
