using System.Collections.Generic;

namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// The radio channel.
    /// </summary>
    public interface IHaLowParameterChannel : IHaLowParameter
    {
        IEnumerable<Channel> ListSupportedChannels();

        bool IsSupported(Channel channel);

        Channel Channel { get; set; }
    }
}
