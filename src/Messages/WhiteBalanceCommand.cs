/*
 * Holds one white-balance request and converts it to and from bytes. It has a transfer mode, an
 * Orientation setting and a TripleValue payload. Write emits the mode and the setting as
 * SerializableObject enums, then lets the payload write itself. Read consumes them in that same
 * order, reading the payload through TypeCodes.ReadInstance. Read sets Kind to Loaded on success,
 * or to Faulted before rethrowing. Code 6 and the label match WhiteBalanceDescriptor's.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class WhiteBalanceCommand : ValueRecord<WhiteBalanceCommand>
{
	private TransferMode source;

	private Orientation setting;

	private TripleValue payload;

	public const byte CommandCodeValue = 6;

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

	public Orientation Setting
	{
		get
		{
			return setting;
		}
		set
		{
			setting = value;
		}
	}

	public TripleValue Payload
	{
		get
		{
			return payload;
		}
		set
		{
			payload = value;
		}
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetWhiteBalanceSetting";

	public override byte Level => 51;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public WhiteBalanceCommand()
	{
		source = TransferMode.Idle;
		setting = Orientation.Portrait;
		// A fresh TripleValue supplies the payload, so Write has an object to call even when no
		// values were given.
		payload = new TripleValue();
	}

	public WhiteBalanceCommand(TransferMode source, Orientation setting, TripleValue payload)
	{
		this.source = source;
		this.setting = setting;
		this.payload = payload;
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			SerializableObject.WriteEnum<TransferMode>(source, writer);
			SerializableObject.WriteEnum<Orientation>(setting, writer);
			payload.Write(writer);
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
			setting = (Orientation)SerializableObject.ReadEnum<Orientation>(reader);
			// The payload is read last, so a failure here leaves the mode and setting already
			// replaced while Kind becomes Faulted.
			TypeCodes.ReadInstance(reader, out payload);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
