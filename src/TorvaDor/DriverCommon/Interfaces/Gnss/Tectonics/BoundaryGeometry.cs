namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// Constants of the plate boundary geometry.
    /// </summary>
    internal static class BoundaryGeometry
    {
        /// <summary>Radians per degree; boundary points are stored in degrees.</summary>
        public const double RadiansPerDegree = System.Math.PI / 180.0;

        /// <summary>A quarter turn in radians, to turn a latitude into a colatitude.</summary>
        public const double QuarterTurn = System.Math.PI / 2.0;

        /// <summary>Mean earth radius in meters, to turn an angular distance into meters.</summary>
        public const double EarthRadius = 6371000.0;
    }
}
