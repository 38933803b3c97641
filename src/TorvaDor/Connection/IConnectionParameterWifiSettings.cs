namespace TorvaDor.Connection
{
    public interface IConnectionParameterWifiSettings : IConnectionParameterIPSettings
    {
    }
}
