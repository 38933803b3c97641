namespace TorvaDor.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// NMEA output over Bluetooth.
    /// </summary>
    public interface INmeaBluetoothOutputSettings : INmeaOutputSettings
    {
    }
}
