namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// A satellite in view: position in the sky (radians), signal strengths and whether it is used.
    /// </summary>
    public interface ISatellite
    {
        double Azimuth { get; }
        double Elevation { get; }
        bool Enabled { get; }
        int Number { get; }
        SatelliteType SatelliteType { get; }
        bool Used { get; }
        double SNR1 { get; }
        double SNR2 { get; }
        double SNR5 { get; }
        double SNR2C { get; }
        char SatelliteTypeChar { get; }
    }
}
