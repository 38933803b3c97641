/*
 * Converts between the Channel enum and plain channel numbers, and lists the channels the enum
 * covers, grouped by band. Map(Channel) derives the number from the enum member's name, while
 * Map(int) uses an explicit table. The two agree only as long as every member is named Channel
 * followed by its number. TwoPointFourGhz and FiveGhz yield the same 34 channels that the switch
 * accepts, and All joins them into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.WifiConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.WifiConfiguration
{
    public static class ChannelHelper
    {
        /// <summary>
        /// Returns the channel index
        /// </summary>
        public static int Map(Channel channel)
        {
            // Takes the member name, strips "Channel" and parses the rest: Channel.Channel44 gives
            // "Channel44", then "44", then 44. A member whose name holds other text makes
            // int.Parse throw FormatException.
            return int.Parse(channel.ToString().Replace("Channel", ""));
        }

        /// <summary>
        /// Returns the channel
        /// </summary>
        public static Channel Map(int channel)
        {
            // Only the 34 numbers listed are accepted, and gaps such as 12 or 36 fall to the
            // default and throw ArgumentOutOfRangeException. Each case returns the member whose
            // name Map(Channel) turns back into the same number.
            switch (channel)
            {
                case 1:
                    return Channel.Channel1;
                case 2:
                    return Channel.Channel2;
                case 3:
                    return Channel.Channel3;
                case 4:
                    return Channel.Channel4;
                case 5:
                    return Channel.Channel5;
                case 6:
                    return Channel.Channel6;
                case 7:
                    return Channel.Channel7;
                case 8:
                    return Channel.Channel8;
                case 9:
                    return Channel.Channel9;
                case 10:
                    return Channel.Channel10;
                case 11:
                    return Channel.Channel11;
                case 40:
                    return Channel.Channel40;
                case 44:
                    return Channel.Channel44;
                case 48:
                    return Channel.Channel48;
                case 52:
                    return Channel.Channel52;
                case 56:
                    return Channel.Channel56;
                case 60:
                    return Channel.Channel60;
                case 64:
                    return Channel.Channel64;
                case 100:
                    return Channel.Channel100;
                case 104:
                    return Channel.Channel104;
                case 108:
                    return Channel.Channel108;
                case 112:
                    return Channel.Channel112;
                case 116:
                    return Channel.Channel116;
                case 120:
                    return Channel.Channel120;
                case 124:
                    return Channel.Channel124;
                case 128:
                    return Channel.Channel128;
                case 132:
                    return Channel.Channel132;
                case 136:
                    return Channel.Channel136;
                case 140:
                    return Channel.Channel140;
                case 149:
                    return Channel.Channel149;
                case 153:
                    return Channel.Channel153;
                case 157:
                    return Channel.Channel157;
                case 161:
                    return Channel.Channel161;
                case 165:
                    return Channel.Channel165;
                default:
                    throw new ArgumentOutOfRangeException("channel");
            }
        }


        /// <summary>
        /// The query is deferred, so an unsupported number such as 12 throws only when the result
        /// is enumerated, not when this method returns. Each enumeration maps the source again.
        /// </summary>
        public static IEnumerable<Channel> Map(IEnumerable<int> channelRangeChannels)
        {
            return from m in channelRangeChannels select Map(m);
        }

        public static IEnumerable<Channel> All()
        {
            // Builds a concrete list, so the result is fixed at call time: 11 channels from 2.4
            // GHz first, then 23 from 5 GHz, 34 in all, in that order.
            var channels = new List<Channel> { };
            channels.AddRange(TwoPointFourGhz());
            channels.AddRange(FiveGhz());
            return channels;
        }

        /// <summary>
        /// Iterator method: nothing runs until the result is enumerated, and each enumeration
        /// yields channels 1 through 11 in ascending order.
        /// </summary>
        public static IEnumerable<Channel> TwoPointFourGhz()
        {
            yield return Channel.Channel1;
            yield return Channel.Channel2;
            yield return Channel.Channel3;
            yield return Channel.Channel4;
            yield return Channel.Channel5;
            yield return Channel.Channel6;
            yield return Channel.Channel7;
            yield return Channel.Channel8;
            yield return Channel.Channel9;
            yield return Channel.Channel10;
            yield return Channel.Channel11;
        }

        /// <summary>
        /// Yields 23 channels in ascending order: 40 to 64, 100 to 140 and 149 to 165, each run in
        /// steps of 4. Channel 36 is not among them.
        /// </summary>
        public static IEnumerable<Channel> FiveGhz()
        {
            yield return Channel.Channel40;
            yield return Channel.Channel44;
            yield return Channel.Channel48;
            yield return Channel.Channel52;
            yield return Channel.Channel56;
            yield return Channel.Channel60;
            yield return Channel.Channel64;
            yield return Channel.Channel100;
            yield return Channel.Channel104;
            yield return Channel.Channel108;
            yield return Channel.Channel112;
            yield return Channel.Channel116;
            yield return Channel.Channel120;
            yield return Channel.Channel124;
            yield return Channel.Channel128;
            yield return Channel.Channel132;
            yield return Channel.Channel136;
            yield return Channel.Channel140;
            yield return Channel.Channel149;
            yield return Channel.Channel153;
            yield return Channel.Channel157;
            yield return Channel.Channel161;
            yield return Channel.Channel165;
        }
    }
}
