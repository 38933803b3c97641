namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A rover that receives corrections over radio.
    /// </summary>
    public interface ICorrectionDataSourceRadioRoverSettings : ICorrectionDataSourceRadioSettings
    {
        short BaseStationIndex { get; set; }
    }
}
