namespace TorvaDor.Interfaces.Gnss
{
    /// <summary>
    /// A geodetic position; latitude and longitude are in radians, the height in meters. The constructor takes longitude first.
    /// </summary>
    public class Coordinates
    {
        public Coordinates(double longitude, double latitude, double height)
        {
            Longitude = longitude;
            Latitude = latitude;
            Height = height;
        }

        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
        public double Height { get; private set; }
    }
}
