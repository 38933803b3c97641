/*
 * Request for command 7 with no payload; it pairs with GetChannelRangeResponse, which uses the
 * same command id and label.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class GetChannelRangeRequest : ValueRecord<GetChannelRangeRequest>
{
	public const byte CommandIdValue = 7;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "GetChannelRange";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public override void Write(BinaryWriter message_stream)
	{
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			// No fields exist to read, so success only sets Kind; message_size plays no part.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
