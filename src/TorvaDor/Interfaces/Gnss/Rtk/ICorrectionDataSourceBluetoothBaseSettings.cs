namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A base station that sends corrections over Bluetooth.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothBaseSettings : ICorrectionDataSourceBluetoothSettings, ICorrectionDataSourceBaseSettings
    {
    }
}
