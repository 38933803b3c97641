namespace TorvaDor.Connection
{
    public interface IConnectionParameterIPSettings : IConnectionParameterExternalSettings
    {
        string Host { get; set; }

        int Port { get; set; }
    }
}
