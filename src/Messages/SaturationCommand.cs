/*
 * Holds one saturation request, an on/off flag, a signed level and a transfer mode, and converts
 * it to and from bytes. Unlike the other commands here, the enum is serialized last: Write emits
 * flag, level and then mode, and Read consumes them in that same order. Read sets Kind to Loaded
 * on success, or to Faulted before rethrowing. Code 7 and the label match SaturationDescriptor's.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class SaturationCommand : ValueRecord<SaturationCommand>
{
	private BoolValue switchState;

	private Int32Value level;

	private TransferMode source;

	public const byte CommandCodeValue = 7;

	public BoolValue SwitchState
	{
		get
		{
			return switchState;
		}
		set
		{
			switchState = value;
		}
	}

	/// <summary>
	/// The byte Level override below takes the name Level, so this signed saturation level is
	/// exposed as Level21.
	/// </summary>
	public Int32Value Level21
	{
		get
		{
			return level;
		}
		set
		{
			level = value;
		}
	}

	public TransferMode Source
	{
		get
		{
			return source;
		}
		set
		{
			source = value;
		}
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetSaturationSetting";

	public override byte Level => 51;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public SaturationCommand()
	{
		switchState = new BoolValue(true);
		// The no-argument default is enabled with level 1, whereas the contrast command defaults
		// to level 0.
		level = new Int32Value(1);
		source = TransferMode.Idle;
	}

	public SaturationCommand(BoolValue switchState, Int32Value level, TransferMode source)
	{
		this.switchState = switchState;
		this.level = level;
		this.source = source;
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			switchState.Write(writer);
			level.Write(writer);
			SerializableObject.WriteEnum<TransferMode>(source, writer);
		}
		catch (Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			TypeCodes.ReadInstance(reader, out switchState);
			TypeCodes.ReadInstance(reader, out level);
			source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
