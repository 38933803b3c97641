namespace TorvaDor.Connection
{
    public interface IBluetoothParameterComPort : IBluetoothParameter
    {
        int Port { get; set; }
    }
}
