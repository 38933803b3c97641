/*
 * Holds the channel currently chosen for a HaLow parameter, together with the channels it is
 * allowed to take.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.HaLowConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.HaLowConfiguration
{
  public class HaLowParameterChannel : IHaLowParameterChannel
  {
    public HaLowParameterChannel(IEnumerable<Channel> supportedChannels, Channel channel)
    {
      // The sequence is kept as passed, so IsSupported enumerates it again on every call. The
      // constructor does not check that channel is in it.
      _supportedChannels = supportedChannels;
      Channel = channel;
    }

    public HaLowParameterType Type => HaLowParameterType.Channel;

    public IEnumerable<Channel> ListSupportedChannels()
    {
      return _supportedChannels;
    }

    public bool IsSupported(Channel channel)
    {
      return ListSupportedChannels().Contains(channel);
    }

    private readonly IEnumerable<Channel> _supportedChannels;
    
    public Channel Channel { get; set; }
  }
}
