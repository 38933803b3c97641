namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// RTX corrections by satellite.
    /// </summary>
    public interface ICorrectionDataSourceRtxViaSatelliteSettings : ICorrectionDataSource
    {
    }
}
