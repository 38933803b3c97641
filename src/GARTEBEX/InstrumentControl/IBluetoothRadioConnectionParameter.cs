namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// Radio reached through a Bluetooth device: the device to open and the channel and network
    /// id to use.
    /// </summary>
    public interface IBluetoothRadioConnectionParameter : IBluetoothConnectionParameter, IRadioConnectionParameter
    {
    }
}
