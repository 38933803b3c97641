namespace TorvaDor.Connection
{
    public enum BluetoothParameterType
    {
        kAddress,
        kComPort
    }
}
