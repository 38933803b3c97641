namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum NmeaDevicePortProxy
    {
        NmeaDevicePort_Serial,
        NmeaDevicePort_Bluetooth
    }
}
