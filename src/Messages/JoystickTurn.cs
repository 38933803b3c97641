/*
 * Defines the JoystickTurn command, marked Obsolete, as a request holding two SByteValue fields
 * and an empty response, both under Code 22. The request writes primary and then secondary, and
 * reads them back in that order. The response moves no bytes. On either side Read sets Kind to
 * Loaded after its reads, or to Faulted and rethrows if a read fails.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Request of the JoystickTurn command.
/// </summary>
[Obsolete]
[Sequence]
internal class JoystickTurnRequest : ValueRecord<JoystickTurnRequest>
{
	private SByteValue primary;
	private SByteValue secondary;

	public const byte Code = 22;

	/// <summary>
	/// Both values start as new SByteValue instances so Write can run before any property is set.
	/// </summary>
	public JoystickTurnRequest()
	{
		primary = new SByteValue();
		secondary = new SByteValue();
	}

	public JoystickTurnRequest(SByteValue primary, SByteValue secondary)
	{
		this.primary = primary;
		this.secondary = secondary;
	}

	public SByteValue Primary
	{
		get { return primary; }
		set { primary = value; }
	}

	public SByteValue Secondary
	{
		get { return secondary; }
		set { secondary = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "JoystickTurn";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
		primary.Write(writer);
		secondary.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// Primary must be read first because Write emits it first. If the second read throws,
			// primary has already been replaced, but Kind ends as Faulted.
			TypeCodes.ReadInstance<SByteValue>(reader, out primary);
			TypeCodes.ReadInstance<SByteValue>(reader, out secondary);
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
/// Response of the JoystickTurn command.
/// </summary>
[Obsolete]
[Mapping]
internal class JoystickTurnResponse : ReadableValue<JoystickTurnResponse>
{
	public const byte Code = 22;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "JoystickTurn";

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
