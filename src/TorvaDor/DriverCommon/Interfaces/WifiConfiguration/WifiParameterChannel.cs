/*
 * Holds the channel Wi-Fi parameter: the selected channel, its restrictions and the channels the
 * device supports. Type is fixed to WifiParameterType.Channel.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.WifiConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.WifiConfiguration
{
    public class WifiParameterChannel : IWifiParameterChannel
    {
        /// <summary>
        /// Keeps the reference passed in without copying it, so a lazy sequence such as
        /// ChannelHelper.FiveGhz() is enumerated again on each lookup.
        /// </summary>
        private readonly IEnumerable<Channel> supportedChannels;
        public WifiParameterChannel(IEnumerable<Channel> supportedChannels,
                                    Channel channel,
                                    IEnumerable<ChannelRestriction> restrictions)
        {
            this.supportedChannels = supportedChannels;
            Channel = channel;
            ChannelRestrictions = restrictions;
        }

        public WifiParameterType Type { get { return WifiParameterType.Channel; } }

        public IEnumerable<Channel> ListSupportedChannels()
        {
            return supportedChannels;
        }

        public bool IsSupported(Channel channel)
        {
            // Linear search over the stored sequence. Neither the constructor nor the Channel
            // setter checks that the chosen channel passes this test.
            return ListSupportedChannels().Contains(channel);
        }

        public Channel Channel { get; set; }

        public IEnumerable<ChannelRestriction> ChannelRestrictions { get; set; }
    }
}
