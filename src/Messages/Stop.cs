/*
 * Declares the Obsolete Stop request and response under the type names StopRequest2 and
 * StopResponse2, both on Code 2 with no fields. Write sends nothing, and Read only marks Kind as
 * Loaded, setting Faulted and rethrowing if anything fails.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Request of the Stop command.
/// </summary>
[Obsolete]
[Sequence]
internal class StopRequest2 : ValueRecord<StopRequest2>
{
	public const byte Code = 2;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	/// <summary>
	/// The label is plain Stop rather than the class name, and it matches the response's label.
	/// </summary>
	public override string Label => "Stop";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
	}

	/// <summary>
	/// Nothing is read from the stream, so success depends only on reaching the Loaded assignment.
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
/// Response of the Stop command.
/// </summary>
[Obsolete]
[Mapping]
internal class StopResponse2 : ReadableValue<StopResponse2>
{
	public const byte Code = 2;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "Stop";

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
