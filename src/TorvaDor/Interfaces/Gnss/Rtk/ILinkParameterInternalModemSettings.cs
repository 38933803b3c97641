namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The receiver's internal modem.
    /// </summary>
    public interface ILinkParameterInternalModemSettings : ILinkParameter
    {
        string Pin { get; set; }
    }
}
