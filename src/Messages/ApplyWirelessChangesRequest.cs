/*
 * Builds and parses the request for command 12, whose entire body is one ApplyMode enum that Write
 * emits and Read reads back into the same field. A successful Read marks the packet Loaded, and
 * any exception marks it Faulted and is rethrown so the caller still sees the failure.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Carries one ApplyMode value; the default is ApplyMode.NoChange, so callers set a mode before
/// sending.
/// </summary>
[Sequence]
internal class ApplyWirelessChangesRequest : ValueRecord<ApplyWirelessChangesRequest>
{
	private ApplyMode wirelessChanges_;

	public const byte CommandIdValue = 12;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "ApplyWirelessChanges";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public ApplyMode WirelessChanges
	{
		get
		{
			return wirelessChanges_;
		}
		set
		{
			wirelessChanges_ = value;
		}
	}

	public ApplyWirelessChangesRequest()
	{
		wirelessChanges_ = ApplyMode.NoChange;
	}

	public ApplyWirelessChangesRequest(ApplyMode wirelessChanges)
	{
		this.wirelessChanges_ = wirelessChanges;
	}

	public override void Write(BinaryWriter message_stream)
	{
		try
		{
			SerializableObject.WriteEnum<ApplyMode>(wirelessChanges_, message_stream);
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
			// message_size is not checked here; the enum reader alone decides how many bytes are
			// consumed, and the field changes only if that read returns.
			wirelessChanges_ = (ApplyMode)SerializableObject.ReadEnum<ApplyMode>(message_stream);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
