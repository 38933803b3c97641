namespace TorvaDor.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Radio configuration of a total station; channel and network ID stay within their limits.
    /// </summary>
    public interface IRadioConfigurationTS
    {
        RadioMode Mode { get; }
        int Channel { get; set; }
        int ChannelMinimum { get; }
        int ChannelMaximum { get; }
        int NetworkId { get; set; }
        int NetworkIdMinimum { get; }
        int NetworkIdMaximum { get; }
    }
}
