/*
 * Request for command 8 with an empty body; the Obsolete attribute makes the compiler warn at each
 * use of this class.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
[Obsolete]
internal class GetUserRequest : ValueRecord<GetUserRequest>
{
	public const byte CommandIdValue = 8;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "GetUser";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public override void Write(BinaryWriter message_stream)
	{
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			// No bytes are consumed and message_size is not used, so reading succeeds without
			// touching the stream.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
