namespace TorvaDor.Connection
{
    public interface IConnectionParameterUSBSettings : IConnectionParameterExternalSettings
    {
    }
}
