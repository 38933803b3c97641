/*
 * Builds the StartInstrumentStatus exchange: a request holding one AlignKind value and an empty
 * response, both on Port 20. The request's Write and Read encode that single enum through the
 * SerializableObject helpers and nothing else. The response writes and reads no bytes. Read on
 * each type leaves Kind as Loaded, or as Faulted with the exception rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Starts the instrument status streaming.
/// </summary>
[Sequence]
internal class StartInstrumentStatusRequest : ValueRecord<StartInstrumentStatusRequest>
{
	private AlignKind status;

	public const byte Code = 20;

	/// <summary>
	/// With no argument, status is the AlignKind zero value, and Write sends that value if the
	/// property is never set.
	/// </summary>
	public StartInstrumentStatusRequest()
	{
		status = default(AlignKind);
	}

	public StartInstrumentStatusRequest(AlignKind status)
	{
		this.status = status;
	}

	public AlignKind Status
	{
		get { return status; }
		set { status = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "StartInstrumentStatus";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
		SerializableObject.WriteEnum<AlignKind>(status, writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// Reading one enum matches the single WriteEnum call in Write. Any bytes after it are
			// left unread.
			status = (AlignKind)SerializableObject.ReadEnum<AlignKind>(reader);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Response of the StartInstrumentStatus command.
/// </summary>
[Mapping]
internal class StartInstrumentStatusResponse : ReadableValue<StartInstrumentStatusResponse>
{
	public const byte Code = 20;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "StartInstrumentStatus";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
