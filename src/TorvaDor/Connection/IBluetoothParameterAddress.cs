namespace TorvaDor.Connection
{
    public interface IBluetoothParameterAddress : IBluetoothParameter
    {
        string Address { get; set; }
    }
}
