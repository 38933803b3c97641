namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Progress of a GSM modem dial-in.
    /// </summary>
    public enum GSMModemDialStatus
    {
        Init,
        CheckPin,
        CheckNetWork,
        Prepare,
        Dialing,
        Connected,
        HangingUp,
        CheckNetwork = CheckNetWork
    }
}
