/*
 * Converts between the Channel enum and its numeric channel number, and lists the known channels
 * in two groups. Numbers 101–115 form the group returned by Bandwidth1MHz, and 201–208 form the
 * group returned by BandWidth2MHz; All joins the two groups. The two single-value Map overloads
 * are inverses over these 23 values. The sequence overload applies the uint mapping to each
 * element.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.HaLowConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.HaLowConfiguration
{
  public static class ChannelHelper
  {
    public static uint Map(Channel channel)
    {
      // Removes the prefix from the enum name and parses what is left. For example,
      // Channel.Channel205 becomes "Channel205", then "205", then 205.
      return uint.Parse(channel.ToString().Replace("Channel", ""));
    }

    public static Channel Map(uint channel)
    {
      switch (channel)
      {
        case 101: return Channel.Channel101;
        case 102: return Channel.Channel102;
        case 103: return Channel.Channel103;
        case 104: return Channel.Channel104;
        case 105: return Channel.Channel105;
        case 106: return Channel.Channel106;
        case 107: return Channel.Channel107;
        case 108: return Channel.Channel108;
        case 109: return Channel.Channel109;
        case 110: return Channel.Channel110;
        case 111: return Channel.Channel111;
        case 112: return Channel.Channel112;
        case 113: return Channel.Channel113;
        case 114: return Channel.Channel114;
        case 115: return Channel.Channel115;
        case 201: return Channel.Channel201;
        case 202: return Channel.Channel202;
        case 203: return Channel.Channel203;
        case 204: return Channel.Channel204;
        case 205: return Channel.Channel205;
        case 206: return Channel.Channel206;
        case 207: return Channel.Channel207;
        case 208: return Channel.Channel208;
        default:
          // Any number outside 101–115 and 201–208, such as 0 or 116, ends up here.
          throw new System.ArgumentOutOfRangeException("channel");
      }
    }

    public static IEnumerable<Channel> Map(IEnumerable<uint> channelRangeChannels)
    {
      // Select is lazy, so an unknown number throws only when the result is enumerated, not when
      // this method returns.
      return channelRangeChannels.Select(Map);
    }

    public static IEnumerable<Channel> All()
    {
      // Builds a concrete list with the 15 1MHz channels first and the 8 2MHz channels after them,
      // 23 in all.
      List<Channel> all = new List<Channel>();
      all.AddRange(Bandwidth1MHz());
      all.AddRange(BandWidth2MHz());
      return all;
    }

    public static IEnumerable<Channel> Bandwidth1MHz()
    {
      yield return Channel.Channel101;
      yield return Channel.Channel102;
      yield return Channel.Channel103;
      yield return Channel.Channel104;
      yield return Channel.Channel105;
      yield return Channel.Channel106;
      yield return Channel.Channel107;
      yield return Channel.Channel108;
      yield return Channel.Channel109;
      yield return Channel.Channel110;
      yield return Channel.Channel111;
      yield return Channel.Channel112;
      yield return Channel.Channel113;
      yield return Channel.Channel114;
      yield return Channel.Channel115;
    }
    public static IEnumerable<Channel> BandWidth2MHz()
    {
      yield return Channel.Channel201;
      yield return Channel.Channel202;
      yield return Channel.Channel203;
      yield return Channel.Channel204;
      yield return Channel.Channel205;
      yield return Channel.Channel206;
      yield return Channel.Channel207;
      yield return Channel.Channel208;
    }
  }
}
