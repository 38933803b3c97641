namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections over radio.
    /// </summary>
    public interface ICorrectionDataSourceRadioSettings : ICorrectionDataSourceAdvanced
    {
    }
}
