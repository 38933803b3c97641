namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum RTKFeatureTypeProxy
    {
        RTKFeatureType_PPP,
        RTKFeatureType_UserIdentification,
        RTKFeatureType_XFill
    }
}
