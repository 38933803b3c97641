namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The controller's modem.
    /// </summary>
    public interface ILinkParameterControllerModemSettings : ILinkParameter
    {
        int Port { get; set; }
        string Pin { get; set; }
    }
}
