/*
 * Sends command 6 with a ChannelConfig2 value, a list of UInt16Value ranges and a UInt16Value
 * limit. Write emits the three in that order and Read consumes them in the same order, so adding
 * or moving a field means editing both. GetChannelRangeResponse uses the identical layout under
 * command 7.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class SetChannelRangeRequest : ValueRecord<SetChannelRangeRequest>
{
	public const byte CommandIdValue = 6;

	private ChannelConfig2 channelConfig_;

	private ItemList<UInt16Value> channelRanges_;

	private UInt16Value rangeLimit_;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "SetChannelRange";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public ChannelConfig2 ChannelConfig
	{
		get
		{
			return channelConfig_;
		}
		set
		{
			channelConfig_ = value;
		}
	}

	public UInt16Value[] ChannelRanges
	{
		get
		{
			// Explicit casts convert the ItemList field to an array for callers and back again on
			// assignment.
			return (UInt16Value[])channelRanges_;
		}
		set
		{
			channelRanges_ = (ItemList<UInt16Value>)value;
		}
	}

	public UInt16Value RangeLimit
	{
		get
		{
			return rangeLimit_;
		}
		set
		{
			rangeLimit_ = value;
		}
	}

	public SetChannelRangeRequest()
	{
		// Defaults are ChannelConfig2.None, an empty range list and a new UInt16Value, so the
		// request can be written before any property is set.
		channelConfig_ = ChannelConfig2.None;
		channelRanges_ = new ItemList<UInt16Value>();
		rangeLimit_ = new UInt16Value();
	}

	public SetChannelRangeRequest(ChannelConfig2 channelConfig, ItemList<UInt16Value> channelRanges, UInt16Value rangeLimit)
	{
		this.channelConfig_ = channelConfig;
		this.channelRanges_ = channelRanges;
		this.rangeLimit_ = rangeLimit;
	}

	public override void Write(BinaryWriter message_stream)
	{
		try
		{
			SerializableObject.WriteEnum<ChannelConfig2>(channelConfig_, message_stream);
			channelRanges_.Write(message_stream);
			rangeLimit_.Write(message_stream);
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
			// The enum comes first; if a later list or limit read throws, this field already holds
			// the new value, so a Faulted instance can mix newly read and earlier values.
			channelConfig_ = (ChannelConfig2)SerializableObject.ReadEnum<ChannelConfig2>(message_stream);
			TypeCodes.ReadInstance(message_stream, out channelRanges_);
			TypeCodes.ReadInstance(message_stream, out rangeLimit_);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
