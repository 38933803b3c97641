/*
 * Holds one grey-settings request made of a transfer mode and an on/off flag, and converts it to
 * and from bytes. Write emits the mode and then the flag, and Read consumes them in that order.
 * Read sets Kind to Loaded on success, or to Faulted before rethrowing. Its code 11, label and
 * level match GreyDescriptor's.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class GreyCommand : ValueRecord<GreyCommand>
{
	private TransferMode source;

	private BoolValue enable;

	public const byte CommandCodeValue = 11;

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

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetGreySettings";

	public override byte Level => 51;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public GreyCommand()
	{
		source = TransferMode.Idle;
		// Unlike the contrast and saturation defaults, a grey command built with no arguments
		// starts disabled.
		enable = new BoolValue(false);
	}

	public GreyCommand(TransferMode source, BoolValue enable)
	{
		this.source = source;
		this.enable = enable;
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			SerializableObject.WriteEnum<TransferMode>(source, writer);
			enable.Write(writer);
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
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
