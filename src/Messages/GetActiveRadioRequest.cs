/*
 * Request for command 14 with an empty body: Write emits no bytes and Read only sets Kind to
 * Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class GetActiveRadioRequest : ValueRecord<GetActiveRadioRequest>
{
	public const byte CommandIdValue = 14;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "GetActiveRadio";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public override void Write(BinaryWriter message_stream)
	{
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			// message_size is ignored and nothing is consumed from the stream, even if the sender
			// included extra bytes.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
