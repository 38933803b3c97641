namespace TorvaDor.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// A measured antenna height, in meters, and how it was measured.
    /// </summary>
    public class AntennaHeightConfiguration
    {
        public AntennaHeightConfiguration(double antennaHeight, MeasurementMethod measurementMethod)
        {
            AntennaHeight = antennaHeight;
            MeasurementMethod = measurementMethod;
        }

        public virtual double AntennaHeight { get; set; }
        public virtual MeasurementMethod MeasurementMethod { get; set; }
    }
}
