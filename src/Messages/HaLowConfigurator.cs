/*
 * Exposes HaLow radio settings through the SsiHaLowConfigurationBase contract, with a
 * RecordWrapper answering capability checks and reading and writing device values.
 * ListSupportedHaLowParameterTypes decides which parameter types callers may create.
 * CreateHaLowParameter checks that list, then hands off to BuildParameter, which fills each
 * parameter with its allowed choices. GetHaLowSettings reads one profile from the wrapper and
 * copies its values into freshly built parameters. SetHaLowSettings writes back only the
 * parameters whose capability flag the wrapper matches, and private switches translate between the
 * interface enums and the wrapper's Bounds and AuthenticationMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using TorvaDor.DriverCommon.Interfaces.HaLowConfiguration;
using TorvaDor.Interfaces.HaLowConfiguration;

namespace Messages;

internal class HaLowConfigurator(RecordWrapper wrapper) : SsiHaLowConfigurationBase
{
    /// <summary>
    /// Lazy iterator that re-queries wrapper.Matches on every enumeration. The radio flag adds
    /// three types and the encryption flag adds Encryption. With neither flag the sequence is
    /// empty. SSID is never yielded, so CreateHaLowParameter rejects SSID even though
    /// BuildParameter can build it.
    /// </summary>
    public override IEnumerable<HaLowParameterType> ListSupportedHaLowParameterTypes()
    {
        if (wrapper.Matches(CapabilityFlag.HaLowRadio))
        {
            yield return HaLowParameterType.Channel;
            yield return HaLowParameterType.TxPower;
            yield return HaLowParameterType.RegulatoryDomain;
        }

        if (wrapper.Matches(CapabilityFlag.HaLowEncryption))
        {
            yield return HaLowParameterType.Encryption;
        }

    }

    /// <summary>
    /// Skips the supported-types check, so GetHaLowSettings can build every type regardless of
    /// capability flags; any type not handled below ends in NotSupportedException.
    /// </summary>
    internal IHaLowParameter BuildParameter(HaLowParameterType type)
    {
        if (type == HaLowParameterType.SSID)
        {
            return new HaLowParameterSSID(string.Empty);
        }

        if (type == HaLowParameterType.Encryption)
        {
            // Encryption choices depend on the HaLowRadio flag. When the list is empty,
            // FirstOrDefault makes the selected value default(EncryptionType).
            var list = new List<EncryptionType>();
            if (wrapper.Matches(CapabilityFlag.HaLowRadio))
            {
                list.Add(EncryptionType.AES);
            }

            return new HaLowParameterEncryption(list, list.FirstOrDefault(), string.Empty);
        }

        if (type == HaLowParameterType.Channel)
        {
            // Asks the device for its channel list on every call. Each UInt32Value is cast to uint
            // and then mapped to a Channel, and the selection starts at Channel1003 whatever the
            // list holds.
            var channelsReply = wrapper.GetConfig();
            List<uint> list2 = new List<uint>();
            channelsReply.Channels.ToList().ForEach(delegate(UInt32Value x) { list2.Add((uint)x); });
            return new HaLowParameterChannel(list2.Select(ChannelHelper.Map), Channel.Channel1003);
        }

        if (type == HaLowParameterType.TxPower)
        {
            return new HaLowParameterTxPower();
        }

        if (type == HaLowParameterType.RegulatoryDomain)
        {
            // All six domains are offered only when the radio flag matches; otherwise the
            // parameter carries an empty choice list.
            var list3 = new List<HaLowRegulatoryDomain>();
            if (wrapper.Matches(CapabilityFlag.HaLowRadio))
            {
                list3.Add(HaLowRegulatoryDomain.Undefined);
                list3.Add(HaLowRegulatoryDomain.FCC);
                list3.Add(HaLowRegulatoryDomain.ETSI);
                list3.Add(HaLowRegulatoryDomain.IC);
                list3.Add(HaLowRegulatoryDomain.TELEC);
                list3.Add(HaLowRegulatoryDomain.MIC);
            }

            return new HaLowParameterRegulatoryDomain(list3);
        }

        throw new NotSupportedException("The given parameter type is not supported");
    }

    public override IHaLowParameter CreateHaLowParameter(HaLowParameterType type)
    {
        // Checking first makes unsupported types fail before BuildParameter can query the device.
        if (!ListSupportedHaLowParameterTypes().Contains(type))
        {
            throw new NotSupportedException("The given parameter type is not supported");
        }

        return BuildParameter(type);
    }

    public override void SetHaLowSettings(HaLowSettings settings)
    {
        if (settings == null)
        {
            throw new ArgumentNullException("settings");
        }

        if (wrapper.Matches(CapabilityFlag.HaLowRadio))
        {
            // SingleOrDefault throws InvalidOperationException when settings hold more than one
            // parameter of the same interface; an absent parameter is simply skipped.
            var iHaLowParameterChannel = settings.Parameters.OfType<IHaLowParameterChannel>().SingleOrDefault();
            if (iHaLowParameterChannel != null)
            {
                // The enum channel is turned back into its numeric form before SetLimit receives
                // it.
                var channelNumber = ChannelHelper.Map(iHaLowParameterChannel.Channel);
                wrapper.SetLimit(channelNumber);
            }

            var iHaLowParameterTxPower = settings.Parameters.OfType<IHaLowParameterTxPower>().SingleOrDefault();
            if (iHaLowParameterTxPower != null)
            {
                wrapper.SetWindow(iHaLowParameterTxPower.TxPower);
            }

            var iHaLowParameterRegulatoryDomain = settings.Parameters.OfType<IHaLowParameterRegulatoryDomain>().SingleOrDefault();
            if (iHaLowParameterRegulatoryDomain != null)
            {
                // ToBounds throws for an unknown domain, after channel and power have already been
                // written.
                wrapper.SetRegion(ToBounds(iHaLowParameterRegulatoryDomain.Domain));
            }
        }

        if (wrapper.Matches(CapabilityFlag.HaLowEncryption))
        {
            // Only the key reaches the wrapper, through SetName; the selected Encryption value is
            // not sent.
            var iHaLowParameterEncryption = settings.Parameters.OfType<IHaLowParameterEncryption>().SingleOrDefault();
            if (iHaLowParameterEncryption != null)
            {
                wrapper.SetName(iHaLowParameterEncryption.Key);
            }
        }
    }

    /// <summary>
    /// ToBounds and ToRegulatoryDomain are exact inverses over the same six values, so a domain
    /// read and written back is unchanged.
    /// </summary>
    private Bounds ToBounds(HaLowRegulatoryDomain domain)
    {
        return domain switch
        {
            HaLowRegulatoryDomain.Undefined => Bounds.Undefined,
            HaLowRegulatoryDomain.FCC => Bounds.Fcc,
            HaLowRegulatoryDomain.ETSI => Bounds.Etsi,
            HaLowRegulatoryDomain.IC => Bounds.Ic,
            HaLowRegulatoryDomain.TELEC => Bounds.Telec,
            HaLowRegulatoryDomain.MIC => Bounds.Mic,
            _ => throw new ArgumentOutOfRangeException("regDomain"),
        };
    }

    private HaLowRegulatoryDomain ToRegulatoryDomain(Bounds domain)
    {
        return domain switch
        {
            Bounds.Undefined => HaLowRegulatoryDomain.Undefined,
            Bounds.Fcc => HaLowRegulatoryDomain.FCC,
            Bounds.Etsi => HaLowRegulatoryDomain.ETSI,
            Bounds.Ic => HaLowRegulatoryDomain.IC,
            Bounds.Telec => HaLowRegulatoryDomain.TELEC,
            Bounds.Mic => HaLowRegulatoryDomain.MIC,
            _ => throw new ArgumentOutOfRangeException("regDomain"),
        };
    }

    /// <summary>
    /// Lossy mapping: None and Owe both give None, and Aes and Wpa2 both give AES, so the original
    /// mode cannot be recovered from the result.
    /// </summary>
    private EncryptionType ToEncryptionType(AuthenticationMode mode)
    {
        return mode switch
        {
            AuthenticationMode.None => EncryptionType.None,
            AuthenticationMode.Owe => EncryptionType.None,
            AuthenticationMode.Aes => EncryptionType.AES,
            AuthenticationMode.Sae => EncryptionType.SAE,
            AuthenticationMode.Wpa2 => EncryptionType.AES,
            _ => throw new ArgumentOutOfRangeException("authenticationMode", mode, null),
        };
    }

    public override HaLowSettings GetHaLowSettings()
    {
        string aSSID;
        uint channel;
        uint txPower;
        Bounds domain;
        AuthenticationMode authenticationMode;
        HaLowParameterEncryption obj;
        var haLowSettings = new HaLowSettings();
        // A single profile read supplies every value used below; only BuildParameter for Channel
        // calls the wrapper again, through GetConfig.
        wrapper.ReadProfile(out aSSID, out channel, out txPower, out domain, out authenticationMode);
        haLowSettings.Parameters.Add(new HaLowParameterSSID(aSSID));
        obj = BuildParameter(HaLowParameterType.Encryption) as HaLowParameterEncryption;
        if (obj != null)
        {
            obj.Encryption = ToEncryptionType(authenticationMode);
            // ReadProfile returns no key, so the reported key is always empty.
            obj.Key = "";
            haLowSettings.Parameters.Add(obj);
        }

        var haLowParameterChannel = BuildParameter(HaLowParameterType.Channel) as HaLowParameterChannel;
        if (haLowParameterChannel != null)
        {
            // Replaces the Channel1003 default with the device's current channel.
            haLowParameterChannel.Channel = ChannelHelper.Map(channel);
            haLowSettings.Parameters.Add(haLowParameterChannel);
        }

        var haLowParameterTxPower = BuildParameter(HaLowParameterType.TxPower) as HaLowParameterTxPower;
        if (haLowParameterTxPower != null)
        {
            haLowParameterTxPower.TxPower = txPower;
            haLowSettings.Parameters.Add(haLowParameterTxPower);
        }

        // Pattern match works like the earlier as-plus-null checks: it assigns the stored domain
        // and adds the parameter.
        if (BuildParameter(HaLowParameterType.RegulatoryDomain) is HaLowParameterRegulatoryDomain haLowParameterRegulatoryDomain)
        {
            haLowParameterRegulatoryDomain.Domain = ToRegulatoryDomain(domain);
            haLowSettings.Parameters.Add(haLowParameterRegulatoryDomain);
        }

        return haLowSettings;
    }
}
