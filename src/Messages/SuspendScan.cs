/*
 * Holds the field-less SuspendScan request and response, both on Code 15. They are the only pair
 * here with Descriptor 10. Write emits nothing, and Read only sets Kind: to Loaded, or, on an
 * exception, to Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Suspends the running scan.
/// </summary>
[Sequence]
internal class SuspendScanRequest : ValueRecord<SuspendScanRequest>
{
	public const byte Code = 15;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "SuspendScan";

	public override byte Level => 14;

	/// <summary>
	/// Descriptor is 10 on both the request and the response, so keep the two in step.
	/// </summary>
	public override UInt16Value Descriptor => (UInt16Value)10;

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
/// Response of the SuspendScan command.
/// </summary>
[Mapping]
internal class SuspendScanResponse : ReadableValue<SuspendScanResponse>
{
	public const byte Code = 15;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "SuspendScan";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)10;

	public override void Write(BinaryWriter writer)
	{
	}

	/// <summary>
	/// Reads no bytes and only updates Kind.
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
