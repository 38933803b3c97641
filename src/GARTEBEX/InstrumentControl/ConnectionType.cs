/*
 * Lists the transports an instrument can be reached over, with None for no transport.
 */
namespace GARTEBEX.InstrumentControl
{
    public enum ConnectionType
    {
        Usb,
        WiFi,
        Bluetooth,
        BluetoothRadio,
        RadioSingle,
        Internal,
        None
    }
}
