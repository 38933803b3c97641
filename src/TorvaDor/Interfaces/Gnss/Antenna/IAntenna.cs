using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// An antenna: its type, identity, true height and how its height is measured.
    /// </summary>
    public interface IAntenna
    {
        AntennaType Type { get; }
        int ID { get; }
        string SerialNumber { get; }
        double TrueAntennaHeight { get; }
        AntennaHeightConfiguration HeightConfiguration { get; set; }
        IEnumerable<MeasurementMethod> ListSupportedMeasurementMethods();
    }
}
