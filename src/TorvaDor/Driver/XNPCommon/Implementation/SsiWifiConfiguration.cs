/*
 * Connects the Wi-Fi configuration API to an instrument's capability checks and channel queries.
 * Capabilities reported by the instrument decide which parameter types are offered and which
 * encryption types a parameter lists. Channel values come from GetChannelRange and are converted
 * by ChannelHelper.Map. CreateWifiParameter passes only advertised types to
 * CreateWifiParameterInternal, while GetWifiSettings calls the internal builder directly.
 * SetWifiSettings writes only the channel, and only when MainWifiApSetChannel is supported.
 */
using System.Collections.Generic;
using System.Linq;

using TorvaDor.DriverCommon.Interfaces.WifiConfiguration;
using TorvaDor.Interfaces.WifiConfiguration;

namespace TorvaDor.Driver.XNPCommon.Implementation
{
    internal class SsiWifiConfiguration : SsiWifiConfigurationBase
    {
        private readonly SallnicusInstrument _sallnicusInstrument;

        public SsiWifiConfiguration(SallnicusInstrument instrument)
        {
            _sallnicusInstrument = instrument;
        }

        public override IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes()
        {
            // Channel is the only type ever yielded, and only with this capability; otherwise the
            // sequence is empty.
            if (_sallnicusInstrument.Supports(Brimeto.Core.CoreCommon.CapabilityId.MainWifiApSetChannel))
            {
                yield return WifiParameterType.Channel;
            }
        }

        /// <summary>
        /// Builds SSID, Encryption or Channel parameters without checking the advertised types, so
        /// GetWifiSettings can use it for entries CreateWifiParameter would reject; any other type
        /// throws.
        /// </summary>
        internal IWifiParameter CreateWifiParameterInternal(WifiParameterType parameterType)
        {
            if (parameterType == WifiParameterType.SSID)
            {
                return new WifiParameterSSID(string.Empty);
            }
            else if (parameterType == WifiParameterType.Encryption)
            {
                var list = new List<EncryptionType>();

                if (_sallnicusInstrument.Supports(Brimeto.Core.CoreCommon.CapabilityId.MainWiFi))
                {
                    list.Add(EncryptionType.None);
                }

                if (_sallnicusInstrument.Supports(Brimeto.Core.CoreCommon.CapabilityId.MainWifiAp))
                {
                    list.Add(EncryptionType.Wpa);
                }

                if (_sallnicusInstrument.Supports(Brimeto.Core.CoreCommon.CapabilityId.MainWifiApWpa2))
                {
                    list.Add(EncryptionType.Wpa2);
                }

                // Choices are appended in the fixed order None, Wpa, Wpa2, and the first becomes
                // the selection; for example, with MainWifiAp and MainWifiApWpa2 but not MainWiFi
                // the selection is Wpa. With an empty list FirstOrDefault gives the default
                // EncryptionType value.
                return new WifiParameterEncryption(list, list.FirstOrDefault(), string.Empty, false);
            }
            else if (parameterType == WifiParameterType.Channel)
            {
                var channelResponse = _sallnicusInstrument.GetChannelRange();
                var list = new List<int>();
                channelResponse.Channels.ToList().ForEach(x => list.Add((ushort)x));

                // Starts with Channel.Automatic selected and no restrictions, offering every
                // channel the instrument reports.
                return new WifiParameterChannel(list.Select(ChannelHelper.Map), Channel.Automatic, new List<ChannelRestriction>());
            }
            else
            {
                throw new System.NotSupportedException("The given parameter type is not supported");
            }
        }

        public override IWifiParameter CreateWifiParameter(WifiParameterType parameterType)
        {
            // Because only Channel can be listed, SSID and Encryption requests throw here even
            // though the internal builder handles them.
            if (!ListSupportedWifiParameterTypes().Contains(parameterType))
            {
                throw new System.NotSupportedException("The given parameter type is not supported");
            }

            return CreateWifiParameterInternal(parameterType);
        }

        public override void SetWifiSettings(WifiSettings settings)
        {
            if (settings == null)
            {
                throw new System.ArgumentNullException("settings");
            }

            if (_sallnicusInstrument.Supports(Brimeto.Core.CoreCommon.CapabilityId.MainWifiApSetChannel))
            {
                // SingleOrDefault throws if settings holds more than one channel parameter; with
                // none, the instrument's current server channel is written back.
                var channelpara = settings.Parameters.OfType<IWifiParameterChannel>().SingleOrDefault();

                var rangeParam = _sallnicusInstrument.GetChannelRange();

                var channel = (channelpara == null) ? (ushort)rangeParam.ServerChannel : ChannelHelper.Map(channelpara.Channel);
                // Frequency and channel list are passed back as read, so only the selected channel
                // changes.
                _sallnicusInstrument.SetChannelRange(channel, rangeParam.Frequency, rangeParam.Channels.Select(c => (int)c));
            }
        }

        public override WifiSettings GetWifiSettings()
        {
            var wifiSettings = new WifiSettings();

            _sallnicusInstrument.GetNetworkInfo(out var ssid, out var key);
            wifiSettings.Parameters.Add(new WifiParameterSSID(ssid));

            var encryptionParameter = CreateWifiParameterInternal(WifiParameterType.Encryption) as WifiParameterEncryption;
            if (encryptionParameter != null)
            {
                encryptionParameter.Encryption = EncryptionType.None;
                encryptionParameter.Key = string.Empty;
                // Later checks override earlier ones: with both access-point capabilities the
                // result is Wpa2 with the key; with neither it stays None with an empty key.
                if (_sallnicusInstrument.Supports(Brimeto.Core.CoreCommon.CapabilityId.MainWifiAp))
                {
                    encryptionParameter.Encryption = EncryptionType.Wpa;
                    encryptionParameter.Key = key;
                }
                if (_sallnicusInstrument.Supports(Brimeto.Core.CoreCommon.CapabilityId.MainWifiApWpa2))
                {
                    encryptionParameter.Encryption = EncryptionType.Wpa2;
                    encryptionParameter.Key = key;
                }

                wifiSettings.Parameters.Add(encryptionParameter);
            }

            WifiParameterChannel channelParameter = CreateWifiParameterInternal(WifiParameterType.Channel) as WifiParameterChannel;
            if (channelParameter != null)
            {
                var channelResponse = _sallnicusInstrument.GetChannelRange();
                // The range is read again to select the current server channel on a parameter that
                // already lists all available channels.
                channelParameter.Channel = ChannelHelper.Map((ushort)channelResponse.ServerChannel);
                wifiSettings.Parameters.Add(channelParameter);
            }
            return wifiSettings;
        }
    }
}
