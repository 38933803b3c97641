/*
 * Adapts a device, reached through a RecordWrapper, to the Wi-Fi configuration base class.
 * Capability checks through wrapper.Matches decide which parameter types and encryption types are
 * offered. GetDetails supplies the channel ranges, and ReadIdentity supplies the SSID and key. The
 * only stored state is the wrapper reference, so every call queries the device afresh.
 * SetWifiSettings passes the channel and key to the wrapper only for capabilities the device
 * reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon.Interfaces.WifiConfiguration;
using TorvaDor.Interfaces.WifiConfiguration;

namespace Messages
{
    internal class WifiConfigurationProvider : SsiWifiConfigurationBase
    {
        private readonly RecordWrapper wrapper;

        public WifiConfigurationProvider(RecordWrapper device)
        {
            wrapper = device;
        }

        /// <summary>
        /// This is an iterator, so Matches runs again on each enumeration and the result follows
        /// the device's current capabilities. For example, a device that reports only
        /// WifiEncryption yields only Encryption.
        /// </summary>
        public override IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes()
        {
            if (wrapper.Matches(CapabilityFlag.WifiChannel))
            {
                yield return WifiParameterType.Channel;
            }

            if (wrapper.Matches(CapabilityFlag.WifiEncryption))
            {
                yield return WifiParameterType.Encryption;
            }
        }

        private IEnumerable<Channel> GetAvailableChannels()
        {
            GetChannelRangeResponse response = wrapper.GetDetails();
            List<int> channels = new List<int>();
            // Each UInt16Value is converted to ushort and widened to int. The deferred select then
            // maps each number to a Channel when the result is enumerated.
            response.ChannelRanges.ToList().ForEach(delegate (UInt16Value x)
            {
                channels.Add((ushort)x);
            });
            return from x in channels
                   select ChannelHelper.Map(x);
        }

        private IEnumerable<EncryptionType> GetEncryptionTypes()
        {
            if (wrapper.Matches(CapabilityFlag.EncryptionNone))
            {
                yield return EncryptionType.None;
            }

            if (wrapper.Matches(CapabilityFlag.EncryptionWpa))
            {
                yield return EncryptionType.WPA;
            }

            if (wrapper.Matches(CapabilityFlag.EncryptionWpa2))
            {
                yield return EncryptionType.WPA2;
            }
        }

        /// <summary>
        /// WPA is tested before WPA2, so a device that matches both flags reports WPA. If it
        /// matches neither, the result is None.
        /// </summary>
        private EncryptionType GetCurrentEncryptionType()
        {
            if (wrapper.Matches(CapabilityFlag.EncryptionWpa))
            {
                return EncryptionType.WPA;
            }

            if (wrapper.Matches(CapabilityFlag.EncryptionWpa2))
            {
                return EncryptionType.WPA2;
            }

            return EncryptionType.None;
        }

        public override IWifiParameter CreateWifiParameter(WifiParameterType parameterType)
        {
            // Only types yielded by ListSupportedWifiParameterTypes pass this check. The check
            // enumerates that iterator, which queries the wrapper again.
            if (!ListSupportedWifiParameterTypes().Contains(parameterType))
            {
                throw new NotSupportedException("The given parameter type is not supported");
            }

            if (parameterType == WifiParameterType.SSID)
            {
                return new WifiParameterSSID(string.Empty);
            }

            if (parameterType == WifiParameterType.Encryption)
            {
                // GetEncryptionTypes is lazy, so FirstOrDefault here and any later enumeration
                // each query the wrapper. The default selection is the first match in the order
                // None, WPA, WPA2. If nothing matches, it is the enum's default value.
                IEnumerable<EncryptionType> availableEncryptionTypes = GetEncryptionTypes();
                return new WifiParameterEncryption(availableEncryptionTypes, availableEncryptionTypes.FirstOrDefault(), string.Empty, false);
            }

            if (parameterType == WifiParameterType.Channel)
            {
                // The parameter starts at Channel1 with no restrictions, whatever channel the
                // device currently uses.
                return new WifiParameterChannel(GetAvailableChannels(), Channel.Channel1, new List<ChannelRestriction>());
            }

            throw new NotSupportedException("The given parameter type is not supported");
        }

        public override void SetWifiSettings(WifiSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            // A parameter present in settings is ignored unless the device reports the matching
            // capability. SingleOrDefault throws InvalidOperationException if settings hold more
            // than one parameter of the type. If there is none, nothing is sent.
            if (wrapper.Matches(CapabilityFlag.WifiChannel))
            {
                IWifiParameterChannel wifiParameterChannel = settings.Parameters.OfType<IWifiParameterChannel>().SingleOrDefault();
                if (wifiParameterChannel != null)
                {
                    wrapper.ReadCodes(ChannelHelper.Map(wifiParameterChannel.Channel));
                }
            }

            if (wrapper.Matches(CapabilityFlag.WifiEncryption))
            {
                IWifiParameterEncryption wifiParameterEncryption = settings.Parameters.OfType<IWifiParameterEncryption>().SingleOrDefault();
                if (wifiParameterEncryption != null)
                {
                    wrapper.SetName(wifiParameterEncryption.Key);
                }
            }
        }

        public override WifiSettings GetWifiSettings()
        {
            wrapper.ReadIdentity(out var ssid, out var key);
            GetChannelRangeResponse response = wrapper.GetDetails();
            WifiSettings wifiSettings = new WifiSettings
            {
                Parameters = { new WifiParameterSSID(ssid) }
            };
            // This is true only when the key equals this fixed literal under an ordinal,
            // case-sensitive comparison.
            bool visible = string.Compare(key, "1234567890", StringComparison.Ordinal) == 0;
            wifiSettings.Parameters.Add(new WifiParameterEncryption(GetEncryptionTypes(), GetCurrentEncryptionType(), key, visible));
            List<int> source = new List<int>();
            response.ChannelRanges.ToList().ForEach(delegate (UInt16Value x)
            {
                source.Add((ushort)x);
            });
            IEnumerable<Channel> device = from x in source
                                          select ChannelHelper.Map(x);
            // The current channel comes from RangeLimit, cast to ushort and mapped in the same way
            // as each entry of ChannelRanges.
            wifiSettings.Parameters.Add(new WifiParameterChannel(device, ChannelHelper.Map((ushort)response.RangeLimit), new List<ChannelRestriction>()));
            return wifiSettings;
        }
    }
}
