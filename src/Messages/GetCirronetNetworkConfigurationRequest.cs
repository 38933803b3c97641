/*
 * Request for command 10 with an empty body; its reply, GetCirronetNetworkConfigurationResponse,
 * carries the network and radio bytes.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class GetCirronetNetworkConfigurationRequest : ValueRecord<GetCirronetNetworkConfigurationRequest>
{
	public const byte CommandIdValue = 10;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "GetCirronetNetworkConfiguration";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public override void Write(BinaryWriter message_stream)
	{
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			// Nothing is read and message_size is ignored, so success only marks the packet
			// Loaded.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
