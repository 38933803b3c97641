namespace TorvaDor.Connection
{
    public interface IConnectionParameterSerialSettings : IConnectionParameterExternalSettings
    {
        int Port { get; set; }

        string DeviceName { get; set; }
    }
}
