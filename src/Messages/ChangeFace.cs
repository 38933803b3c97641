/*
 * Defines the ChangeFace request and response, which have no fields and are both keyed by Code 9
 * through Port. The two types share Label, Level and Descriptor so that both sides match. Write
 * emits no bytes and Read consumes none.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Request of the ChangeFace command.
/// </summary>
[Sequence]
internal class ChangeFaceRequest : ValueRecord<ChangeFaceRequest>
{
	public const byte Code = 9;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "ChangeFace";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
	}

	/// <summary>
	/// Read only records the outcome. Kind becomes Loaded, and any exception sets Kind to Faulted
	/// before it is rethrown, so callers still see the failure.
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
/// Response of the ChangeFace command.
/// </summary>
[Mapping]
internal class ChangeFaceResponse : ReadableValue<ChangeFaceResponse>
{
	public const byte Code = 9;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "ChangeFace";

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
