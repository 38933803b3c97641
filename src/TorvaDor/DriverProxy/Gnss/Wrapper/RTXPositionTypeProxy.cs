namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum RTXPositionTypeProxy
    {

    }
}
