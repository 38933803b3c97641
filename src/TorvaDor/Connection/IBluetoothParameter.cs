namespace TorvaDor.Connection
{
    public interface IBluetoothParameter
    {
        BluetoothParameterType Type { get; }
    }
}
