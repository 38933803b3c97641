namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The receiver's internal radio.
    /// </summary>
    public interface ILinkParameterInternalRadioSettings : ILinkParameterRadioSettings
    {
    }
}
