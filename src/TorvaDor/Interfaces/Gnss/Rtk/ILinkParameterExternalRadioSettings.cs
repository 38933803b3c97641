using TorvaDor.Interfaces;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// An external radio on a serial port.
    /// </summary>
    public interface ILinkParameterExternalRadioSettings : ILinkParameterRadioSettings
    {
        int Port { get; set; }
        int BaudRate { get; set; }
        int DataBits { get; set; }
        int StopBits { get; set; }
        Parity Parity { get; set; }
    }
}
