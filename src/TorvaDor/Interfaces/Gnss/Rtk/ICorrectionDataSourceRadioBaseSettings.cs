namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A base station that sends corrections over radio.
    /// </summary>
    public interface ICorrectionDataSourceRadioBaseSettings : ICorrectionDataSourceRadioSettings, ICorrectionDataSourceBaseSettings
    {
    }
}
