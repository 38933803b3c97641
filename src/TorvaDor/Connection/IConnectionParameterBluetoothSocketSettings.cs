namespace TorvaDor.Connection
{
    public interface IConnectionParameterBluetoothSocketSettings : IConnectionParameterExternalSettings, IBluetoothSettings
    {
    }
}
