using System.Collections.Generic;

namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The radio channel and the restrictions on it.
    /// </summary>
    public interface IWifiParameterChannel : IWifiParameter
    {
        IEnumerable<Channel> ListSupportedChannels();

        bool IsSupported(Channel channel);

        Channel Channel { get; set; }

        IEnumerable<ChannelRestriction> ChannelRestrictions { get; set; }
    }
}
