namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections over Bluetooth.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothSettings : ICorrectionDataSourceAdvanced
    {
    }
}
