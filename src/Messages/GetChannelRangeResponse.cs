/*
 * Carries the answer to command 7: a ChannelConfig2 value, a list of UInt16Value ranges and a
 * UInt16Value limit. Write emits them in that order and Read consumes them in the same order, so
 * the two methods must change together or a round trip breaks. Its layout matches
 * SetChannelRangeRequest, which uses command 6.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class GetChannelRangeResponse : ReadableValue<GetChannelRangeResponse>
{
	private ChannelConfig2 channelConfig_;

	private ItemList<UInt16Value> channelRanges_;

	private UInt16Value rangeLimit_;

	public const byte CommandIdValue = 7;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "GetChannelRange";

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
			// The array is produced by an explicit conversion from ItemList, and the setter
			// converts back, so callers work with arrays while the field stays an ItemList for
			// serialization.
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

	public GetChannelRangeResponse()
	{
		// Starts with ChannelConfig2.None, an empty list and a new UInt16Value, so no field is
		// null before a Read or an assignment.
		channelConfig_ = ChannelConfig2.None;
		channelRanges_ = new ItemList<UInt16Value>();
		rangeLimit_ = new UInt16Value();
	}

	public GetChannelRangeResponse(ChannelConfig2 channelConfig, ItemList<UInt16Value> channelRanges, UInt16Value rangeLimit)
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
			channelConfig_ = (ChannelConfig2)SerializableObject.ReadEnum<ChannelConfig2>(message_stream);
			TypeCodes.ReadInstance(message_stream, out channelRanges_);
			TypeCodes.ReadInstance(message_stream, out rangeLimit_);
			// Reached only after all three reads return; if the list read throws, channelConfig_
			// already holds the new value while Kind becomes Faulted.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
