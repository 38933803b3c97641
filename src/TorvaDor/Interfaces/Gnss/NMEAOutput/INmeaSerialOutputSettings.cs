using TorvaDor.Interfaces;

namespace TorvaDor.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// NMEA output on a serial port.
    /// </summary>
    public interface INmeaSerialOutputSettings : INmeaOutputSettings
    {
        int Baudrate { get; set; }
        Parity Parity { get; set; }
    }
}
