/*
 * Sends one LnWrapper as the new active target and receives an empty response, both under Code 10
 * with Descriptor 5. The request writes the target through its own Write and reads it with
 * TypeCodes.ReadInstance. The response carries no data. Each Read sets Kind to Loaded, or to
 * Faulted before rethrowing an exception.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Sets the active reflectorless target.
/// </summary>
[Sequence]
internal class SetActiveTargetDrRequest : ValueRecord<SetActiveTargetDrRequest>
{
	private LnWrapper target;

	public const byte Code = 10;

	/// <summary>
	/// A new LnWrapper is created so a request built without arguments can still be written.
	/// </summary>
	public SetActiveTargetDrRequest()
	{
		target = new LnWrapper();
	}

	public SetActiveTargetDrRequest(LnWrapper target)
	{
		this.target = target;
	}

	public LnWrapper Target
	{
		get { return target; }
		set { target = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "SetActiveTargetDr";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)5;

	public override void Write(BinaryWriter writer)
	{
		target.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// Replaces the target through out. On failure, Kind is set to Faulted and the
			// exception then propagates.
			TypeCodes.ReadInstance<LnWrapper>(reader, out target);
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
/// Response of the SetActiveTargetDr command.
/// </summary>
[Mapping]
internal class SetActiveTargetDrResponse : ReadableValue<SetActiveTargetDrResponse>
{
	public const byte Code = 10;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "SetActiveTargetDr";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)5;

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
