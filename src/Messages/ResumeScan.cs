/*
 * Declares the Obsolete ResumeScan request and response, neither with any fields, both routed by
 * Code 16 with Level 14 and Descriptor 0. Their Write methods emit nothing. Read only sets Kind to
 * Loaded, with a catch that marks Faulted and rethrows.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Resumes a suspended scan.
/// </summary>
[Obsolete]
[Sequence]
internal class ResumeScanRequest : ValueRecord<ResumeScanRequest>
{
	public const byte Code = 16;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	/// <summary>
	/// Label and Port match the response's values, which keeps the pair consistent.
	/// </summary>
	public override string Label => "ResumeScan";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
	}

	/// <summary>
	/// No bytes are consumed, so the reader's position is left where it was.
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

/// <summary>
/// Response of the ResumeScan command.
/// </summary>
[Obsolete]
[Mapping]
internal class ResumeScanResponse : ReadableValue<ResumeScanResponse>
{
	public const byte Code = 16;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "ResumeScan";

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
