namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A base station that serves corrections over IP.
    /// </summary>
    public interface ICorrectionDataSourceDirectIPBaseSettings : ICorrectionDataSourceDirectIPSettings, ICorrectionDataSourceBaseSettings
    {
    }
}
