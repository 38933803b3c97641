namespace TorvaDor.Connection
{
    /// <summary>
    /// Names the Bluetooth device to connect to, by address or by the COM port it is bound to.
    /// </summary>
    public interface IBluetoothSettings
    {
        IBluetoothParameter BluetoothParameter { get; set; }

        IBluetoothParameterComPort CreateBluetoothParameter(int port);
    }
}
