/*
 * Provides the StopInstrumentStatus request and response, which have no fields and are both keyed
 * by Code 21. Neither type writes or reads any bytes. Read sets Kind to Loaded, and its catch sets
 * Faulted and rethrows.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// The task stops the status streaming.
/// </summary>
[Sequence]
internal class StopInstrumentStatusRequest : ValueRecord<StopInstrumentStatusRequest>
{
	/// <summary>
	/// The request and the response both expose 21 through Port, so the two constants must change
	/// together.
	/// </summary>
	public const byte Code = 21;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "StopInstrumentStatus";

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

/// <summary>
/// Response of the StopInstrumentStatus command.
/// </summary>
[Mapping]
internal class StopInstrumentStatusResponse : ReadableValue<StopInstrumentStatusResponse>
{
	public const byte Code = 21;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "StopInstrumentStatus";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
	}

	/// <summary>
	/// Kind is the only state this Read changes.
	/// </summary>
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
