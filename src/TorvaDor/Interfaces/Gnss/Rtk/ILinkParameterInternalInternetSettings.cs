namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The receiver's internal internet connection.
    /// </summary>
    public interface ILinkParameterInternalInternetSettings : ILinkParameter
    {
        string Pin { get; set; }
        string APN { get; set; }
        string User { get; set; }
        string Password { get; set; }
    }
}
