namespace a
{
    /// <summary>
    /// A boundary point of a plate: its longitude and latitude, in degrees.
    /// </summary>
    internal class BoundaryPoint
    {
        public double Longitude;
        public double Latitude;
    }
}
