namespace TorvaDor.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// How often each NMEA message is sent on a port.
    /// </summary>
    public interface INmeaOutputSettings
    {
        NmeaDevicePort DevicePort { get; set; }
        OutputRate GGAOutputRate { get; set; }
        OutputRate GSTOutputRate { get; set; }
        OutputRate GSVOutputRate { get; set; }
        OutputRate RMCOutputRate { get; set; }
        OutputRate GGKOutputRate { get; set; }
        OutputRate VTGOutputRate { get; set; }
        OutputRate ZDAOutputRate { get; set; }
        OutputRate GLLOutputRate { get; set; }
        OutputRate GNSOutputRate { get; set; }
        OutputRate GSAOutputRate { get; set; }
    }
}
