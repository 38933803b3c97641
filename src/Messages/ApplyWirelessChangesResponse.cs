/*
 * Reply to command 12, sharing the request's Port and Label but carrying no body of its own.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class ApplyWirelessChangesResponse : ReadableValue<ApplyWirelessChangesResponse>
{
	public const byte CommandIdValue = 12;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "ApplyWirelessChanges";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	/// <summary>
	/// Nothing is serialized, so this reply adds no payload bytes.
	/// </summary>
	public override void Write(BinaryWriter message_stream)
	{
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			// No bytes are read and message_size is ignored, so any trailing body stays unread in
			// the stream.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
