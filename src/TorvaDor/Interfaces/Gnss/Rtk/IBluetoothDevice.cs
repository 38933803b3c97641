namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A Bluetooth device.
    /// </summary>
    public interface IBluetoothDevice
    {
        string Name { get; }
        string Address { get; }
    }
}
