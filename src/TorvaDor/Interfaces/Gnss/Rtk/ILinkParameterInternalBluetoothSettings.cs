namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The receiver's internal Bluetooth.
    /// </summary>
    public interface ILinkParameterInternalBluetoothSettings : ILinkParameter
    {
    }
}
