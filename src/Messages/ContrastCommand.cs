/*
 * Holds one contrast request and converts it to and from bytes; the request has a transfer mode,
 * an on/off flag and a signed level. Write emits the fields in the order mode, flag, level. Read
 * consumes them in that same order, so the two methods must change together. Read sets Kind to
 * Loaded on success, or to Faulted before rethrowing. The code, label and level it reports are the
 * same as ContrastDescriptor's.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class ContrastCommand : ValueRecord<ContrastCommand>
{
	private TransferMode source;

	private BoolValue enable;

	private Int32Value level;

	public const byte CommandCodeValue = 10;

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

	public BoolValue Enable
	{
		get
		{
			return enable;
		}
		set
		{
			enable = value;
		}
	}

	/// <summary>
	/// Level is already used by the byte override below, so the signed contrast level is reached
	/// through this differently named property.
	/// </summary>
	public Int32Value Level22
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

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetContrastSetting";

	public override byte Level => 51;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public ContrastCommand()
	{
		source = TransferMode.Idle;
		enable = new BoolValue(true);
		level = new Int32Value(0);
	}

	public ContrastCommand(TransferMode source, BoolValue enable, Int32Value level)
	{
		this.source = source;
		this.enable = enable;
		this.level = level;
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			// The enum goes through SerializableObject, while the flag and level write themselves;
			// Read mirrors this split.
			SerializableObject.WriteEnum<TransferMode>(source, writer);
			enable.Write(writer);
			level.Write(writer);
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
			source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
			TypeCodes.ReadInstance(reader, out enable);
			TypeCodes.ReadInstance(reader, out level);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
