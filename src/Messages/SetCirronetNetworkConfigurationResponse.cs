/*
 * Reply to command 11 with an empty body; Write emits nothing and Read only updates Kind.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class SetCirronetNetworkConfigurationResponse : ReadableValue<SetCirronetNetworkConfigurationResponse>
{
	public const byte CommandIdValue = 11;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "SetCirronetNetworkConfiguration";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public override void Write(BinaryWriter message_stream)
	{
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			// No bytes are consumed and message_size is not used, so a reply with a body leaves
			// those bytes unread.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
