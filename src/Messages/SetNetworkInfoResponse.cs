/*
 * Reply to command 5 with no payload; it shares only the id and label of SetNetworkInfoRequest.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class SetNetworkInfoResponse : ReadableValue<SetNetworkInfoResponse>
{
	public const byte CommandIdValue = 5;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "SetNetworkInfo";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public override void Write(BinaryWriter message_stream)
	{
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			// message_size is ignored and nothing is read, so success just sets Kind to Loaded.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
