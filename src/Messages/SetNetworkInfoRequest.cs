/*
 * Builds command 5, whose body is a primary UnicodeStringValue, then RadioSettings,
 * ChannelSettings and ChannelInfo2 enums, then a backup UnicodeStringValue. Write emits the five
 * fields in that order and Read consumes them in the same order, so inserting or reordering a
 * field means editing both methods together. The strings go through their own Write and
 * TypeCodes.ReadInstance, and the enums through SerializableObject's enum helpers.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class SetNetworkInfoRequest : ValueRecord<SetNetworkInfoRequest>
{
	public const byte CommandIdValue = 5;

	private UnicodeStringValue networkInfo_;

	private RadioSettings radioSettings_;

	private ChannelSettings channelSettings_;

	private ChannelInfo2 ipSettings_;

	private UnicodeStringValue backupNetworkInfo_;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "SetNetworkInfo";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public UnicodeStringValue NetworkInfo
	{
		get
		{
			return networkInfo_;
		}
		set
		{
			networkInfo_ = value;
		}
	}

	public RadioSettings RadioSettings
	{
		get
		{
			return radioSettings_;
		}
		set
		{
			radioSettings_ = value;
		}
	}

	public ChannelSettings ChannelSettings
	{
		get
		{
			return channelSettings_;
		}
		set
		{
			channelSettings_ = value;
		}
	}

	public ChannelInfo2 IpSettings
	{
		get
		{
			return ipSettings_;
		}
		set
		{
			ipSettings_ = value;
		}
	}

	public UnicodeStringValue BackupNetworkInfo
	{
		get
		{
			return backupNetworkInfo_;
		}
		set
		{
			backupNetworkInfo_ = value;
		}
	}

	public SetNetworkInfoRequest()
	{
		// Defaults are new string values, RadioSettings.Value0, ChannelSettings.NoChange and
		// ChannelInfo2.WPA2; a request sent without setting properties carries exactly these.
		networkInfo_ = new UnicodeStringValue();
		radioSettings_ = RadioSettings.Value0;
		channelSettings_ = ChannelSettings.NoChange;
		ipSettings_ = ChannelInfo2.WPA2;
		backupNetworkInfo_ = new UnicodeStringValue();
	}

	public SetNetworkInfoRequest(UnicodeStringValue networkInfo, RadioSettings radioSettings, ChannelSettings channelSettings, ChannelInfo2 ipSettings, UnicodeStringValue backupNetworkInfo)
	{
		this.networkInfo_ = networkInfo;
		this.radioSettings_ = radioSettings;
		this.channelSettings_ = channelSettings;
		this.ipSettings_ = ipSettings;
		this.backupNetworkInfo_ = backupNetworkInfo;
	}

	public override void Write(BinaryWriter message_stream)
	{
		try
		{
			networkInfo_.Write(message_stream);
			// This method puts no length or tag between the fields, so the reader finds each enum
			// purely by its position after the preceding field.
			SerializableObject.WriteEnum<RadioSettings>(radioSettings_, message_stream);
			SerializableObject.WriteEnum<ChannelSettings>(channelSettings_, message_stream);
			SerializableObject.WriteEnum<ChannelInfo2>(ipSettings_, message_stream);
			backupNetworkInfo_.Write(message_stream);
		}
		catch (Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			// Each field is overwritten as soon as its own read returns; if a later read throws,
			// the earlier fields hold new values, the later ones keep their old values, and only
			// Kind shows the fault.
			TypeCodes.ReadInstance(message_stream, out networkInfo_);
			radioSettings_ = (RadioSettings)SerializableObject.ReadEnum<RadioSettings>(message_stream);
			channelSettings_ = (ChannelSettings)SerializableObject.ReadEnum<ChannelSettings>(message_stream);
			ipSettings_ = (ChannelInfo2)SerializableObject.ReadEnum<ChannelInfo2>(message_stream);
			TypeCodes.ReadInstance(message_stream, out backupNetworkInfo_);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
