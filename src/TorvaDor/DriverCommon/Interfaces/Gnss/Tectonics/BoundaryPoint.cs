namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics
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
